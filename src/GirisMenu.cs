/*
 * Builds the entry screen. Awake adds a background GUITexture centred at viewport (0.5, 0.5).
 * OnGUI draws the logo and two buttons in a group over the right half of the screen: one loads the
 * "Level" scene and the other opens an external page.
 */
using UnityEngine;

public class GirisMenu : MonoBehaviour {

public Texture2D arkaPlan;
public Texture2D logo;
public Texture2D yeniOyunlar;
public GUIStyle[] styles;
public Texture2D birinciOyun;
public Texture2D ikinciOyun;
public Texture2D ucuncuOyun;

void Awake () {

	gameObject.AddComponent<GUITexture>().enabled = true;
    guiTexture.texture = arkaPlan;
    transform.position = new Vector3(0.5F, 0.5F, 0.0F);
}


void OnGUI()
{
    // On a 1280-pixel-wide screen the group starts at x 640 and is 640 wide, and buttons are 106
    // wide per unit.
    int vBolme = Screen.width/2;
	int vOran = Screen.width - vBolme;
	Rect Ekran = new Rect(vOran, 0, vBolme, Screen.height);

	GUI.BeginGroup(Ekran, string.Empty);
    int vLogo = vBolme / 3;
	GUI.Box(new Rect(vBolme/2 - vLogo, 0, vBolme, vLogo+25), logo, GUIStyle.none);

    int vButonWidth = Screen.width/12;
	
    if (GUI.Button (new Rect(vOran - vButonWidth*4, vLogo+vLogo/2, vButonWidth*3,vButonWidth), string.Empty, styles[1]))
	{
		Application.LoadLevel("Level");
	}

	if (GUI.Button (new Rect(vOran - vButonWidth*4, vLogo+vLogo/2 + vButonWidth + 25, vButonWidth*3, vButonWidth), string.Empty, styles[2]))
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Norsalin+Games");
	}

	GUI.EndGroup();
}

}
