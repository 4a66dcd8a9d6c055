/*
 * Draws the level-select screen. Awake sets up a background GUITexture. OnGUI draws the logo, a
 * back button that loads "Giris", a next arrow and, when geriButonAktif is set, a previous arrow.
 * The arrows send "LevelNext" and "LevelBack" to this object, to be handled by a component on it
 * that defines those methods.
 */
using UnityEngine;

public class LevelMenu : MonoBehaviour {

public Texture2D arkaPlan;
public bool geriButonAktif = false;
public Texture2D logo;
private int geriButonBoyut;
public GUIStyle geriButon;
private int ileriButonBoyut;
public Texture2D ileriButonRes;
public Texture2D geriButonRes;

void Awake () {

	gameObject.AddComponent<GUITexture>().enabled = true;
    guiTexture.texture = arkaPlan;
    transform.position = new Vector3(0.5F, 0.5F, 0.0F);
}

void OnGUI()
{

    ustLogo();
    geributon();
    ilerilevel();

    if(geriButonAktif == true)
    {
        geriLevel();
    }
}

void ustLogo()
{
    // The logo is drawn at half its width and a third of its height, starting at half the screen
    // width minus a fifth of the logo width.
    int vLogoW = (Screen.width / 2)  - (logo.width / 5);
    int vLogoY =  25;
    int vLogoWidth = (logo.width / 2);
    int vLogoHeight = (logo.height / 3);
    GUI.Box(new Rect(vLogoW,vLogoY,vLogoWidth,vLogoHeight),logo,GUIStyle.none);
}

void geributon()
{
    geriButonBoyut = Screen.width/9;

      // The back button is two ninths of the screen wide and sits against the bottom edge.
      if(GUI.Button(new Rect(Screen.width/2 - (geriButonBoyut + (geriButonBoyut/3)), Screen.height - geriButonBoyut , geriButonBoyut*2, geriButonBoyut), string.Empty, geriButon)) 
                {
                    Application.LoadLevel("Giris");
                }

}

void ilerilevel()
{
    ileriButonBoyut = Screen.width/7;
    if (GUI.Button(new Rect(Screen.width - (ileriButonBoyut + 50), Screen.height/2 - (ileriButonBoyut/3), ileriButonBoyut + 100, ileriButonBoyut), ileriButonRes,GUIStyle.none))
                {
                    gameObject.SendMessage("LevelNext");
                }

}

void geriLevel()
{
    ileriButonBoyut = Screen.width/7;
    if (GUI.Button(new Rect(ileriButonBoyut/2 - 25, Screen.height/2 - (ileriButonBoyut/3), ileriButonBoyut + 100, ileriButonBoyut), geriButonRes,GUIStyle.none))
                {
                    gameObject.SendMessage("LevelBack");
                }

}

}
