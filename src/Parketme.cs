/*
 * Shows the success screen that AracKontrol enables once the car overlaps all four parking zones.
 * Each physics step hides "Menüler", and OnGUI draws a banner and three buttons. Both the
 * next-level and main-menu buttons read the current level number from the name of the object
 * tagged "NextLevel". They raise the saved "Level?" value to that number plus one unless it is
 * already higher.
 */
using UnityEngine;

public class Parketme : MonoBehaviour {

public Texture2D basardinText;
public Texture2D sonrakiBolumText;
public Texture2D anaMenuText;
public Texture2D digerOyunlarText;
private int levelKaydet;

void OnGUI ()
{
    ustKisim();
    butonlar();
}

void FixedUpdate()
{
        if(GameObject.Find("Menüler"))
        {
            GameObject.Find("Menüler").gameObject.SetActive(false);
        }
       
}

void ustKisim()
{
    int Box= Screen.height/4;
    GUI.Box(new Rect(0,0,Screen.width,Box),string.Empty);
    int vZeminY = -Box/2;
    GUI.Box(new Rect(Screen.width/2 - Box*2, vZeminY, basardinText.width,Box*2),basardinText,GUIStyle.none);
}

void butonlar()
{
    int vScreenWidthHalf = Screen.width/2;
    int vButonWidth = vScreenWidthHalf/5;

    int vButonHeight = Screen.height/4;

    if(GUI.Button(new Rect(vScreenWidthHalf - (vButonWidth*3)/2, vButonHeight, vButonWidth*3, vButonWidth),sonrakiBolumText,GUIStyle.none)){
        sonrakiBolum();
    }

    if(GUI.Button(new Rect(vScreenWidthHalf - vButonWidth*4, vButonHeight + vButonHeight/2, vButonWidth*3, vButonWidth),anaMenuText,GUIStyle.none)){
        anaMenu();
    }

     if(GUI.Button(new Rect(vScreenWidthHalf + vButonWidth, vButonHeight + vButonHeight/2, vButonWidth*3, vButonWidth),digerOyunlarText,GUIStyle.none)){
        digerOyunlar();
    }
}


void sonrakiBolum()
{
    // The name must parse as an integer: "3" loads build index 4 and saves 4 when the stored value
    // is 3 or lower.
    int vSuAnILevel = System.Convert.ToInt32(GameObject.FindWithTag("NextLevel").name);
    Application.LoadLevel(vSuAnILevel + 1);

    // An absent key reads as 0, so the first completed level is always saved.
    levelKaydet = PlayerPrefs.GetInt("Level?");
                       if(vSuAnILevel > levelKaydet || vSuAnILevel == levelKaydet)
                       {
                         PlayerPrefs.SetInt("Level?", vSuAnILevel + 1);

                       }
}

void anaMenu()
{
    Application.LoadLevel("Giris");
     int vSuAnILevel = System.Convert.ToInt32(GameObject.FindWithTag("NextLevel").name);
     levelKaydet = PlayerPrefs.GetInt("Level?");
                       if(vSuAnILevel > levelKaydet || vSuAnILevel == levelKaydet)
                       {
                         PlayerPrefs.SetInt("Level?", vSuAnILevel + 1);

                       }
}

void digerOyunlar()
{
    Application.OpenURL("https://play.google.com/store/apps/developer?id=Norsalin+Games");
}


}
