/*
 * Shows the failure screen that AracKontrol enables on hitting an obstacle. Once enabled it stops
 * the car and the game, then draws a banner and three buttons: replay the current scene, load
 * "Giris", or open an external page. Both scene loads set the time scale back to 1 first, because
 * the time scale carries over into the loaded scene.
 */
using UnityEngine;

public class HataMenu : MonoBehaviour {

public GameObject player;
public Texture2D kaybettinText;
public Texture2D tekrarOynaText;
public Texture2D anaMenuText;
public Texture2D digerOyunlarText;

void OnGUI ()
{
    ustKisim();
    butonlar();
}

void FixedUpdate()
{
   // Each physics step disables the player's AracKontrol, hides "Menüler" and stops time. The
   // player must have that component.
   player.GetComponent<AracKontrol>().enabled = false;
        if(GameObject.Find("Menüler"))
        {
            GameObject.Find("Menüler").gameObject.SetActive(false);
        }
       Time.timeScale = 0f;
}

void ustKisim()
{
    // The bar is a quarter of the screen high and the image is twice that, starting half a bar
    // above the top, so its middle lines up with the bar's middle. At 720 pixels tall it spans -90
    // to 270.
    int Box= Screen.height/4;
    GUI.Box(new Rect(0,0,Screen.width,Box),string.Empty);
    int vZeminY = -Box/2;
    GUI.Box(new Rect(Screen.width/2 - Box*2, vZeminY, kaybettinText.width,Box*2),kaybettinText,GUIStyle.none);
}

void butonlar()
{
    int vScreenWidthHalf = Screen.width/2;
    // Buttons are a tenth of the screen wide per unit: at 1280 the replay button is 384 by 128
    // centred at 640, and the other two sit side by side below it.
    int vButonWidth = vScreenWidthHalf/5;

    int vButonHeight = Screen.height/4;

    if(GUI.Button(new Rect(vScreenWidthHalf - (vButonWidth*3)/2, vButonHeight, vButonWidth*3, vButonWidth),tekrarOynaText,GUIStyle.none)){
        tekrarOyna();
    }

    if(GUI.Button(new Rect(vScreenWidthHalf - vButonWidth*4, vButonHeight + vButonHeight/2, vButonWidth*3, vButonWidth),anaMenuText,GUIStyle.none)){
        anaMenu();
    }

     if(GUI.Button(new Rect(vScreenWidthHalf + vButonWidth, vButonHeight + vButonHeight/2, vButonWidth*3, vButonWidth),digerOyunlarText,GUIStyle.none)){
        digerOyunlar();
    }
}


void tekrarOyna()
{
    Time.timeScale = 1;
    Application.LoadLevel(Application.loadedLevel);
}

void anaMenu()
{
    Time.timeScale = 1;
    Application.LoadLevel("Giris");
}

void digerOyunlar()
{
    Application.OpenURL("https://play.google.com/store/apps/developer?id=Norsalin+Games");
}


}
