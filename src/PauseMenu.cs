/*
 * Draws a pause panel: a centred square whose side is half the screen width. Continue disables
 * this component, which hides the panel. Replay and main menu set the time scale to 1 and load the
 * current scene or "Giris". Opening the panel does not change the time scale.
 */
using UnityEngine;

public class PauseMenu : MonoBehaviour {

    private int grupOrtalaW;
    private int grupOrtalaH;
    /// <summary>
    /// Computed once when the component is created, so the panel keeps that size if the resolution
    /// changes later.
    /// </summary>
    private int ekranYarisi = Screen.width/2;

    public GUIStyle[] styles = new GUIStyle[4];
    
    void OnGUI()
    {

        // At 1280 by 720 the side is 640, so the panel starts at x 320 and y 40.
        grupOrtalaW = Screen.width/2 - ekranYarisi/2;
        grupOrtalaH = Screen.height/2 - ekranYarisi/2;
   
        GUI.BeginGroup(new Rect(grupOrtalaW,grupOrtalaH,ekranYarisi,ekranYarisi),string.Empty);
        GUI.Box(new Rect(0,0,ekranYarisi,ekranYarisi),string.Empty,styles[0]);

        int vButonWidth = ekranYarisi/5;
        // With a 640 side, the buttons are 384 by 128 at y 128, 271 and 409 inside the group.
        if (GUI.Button (new Rect(ekranYarisi/2 - (vButonWidth*3)/2,ekranYarisi/5,vButonWidth*3,vButonWidth), string.Empty,styles[1]))
	    {
	    	DevamEt();
	    }

        if (GUI.Button (new Rect(ekranYarisi/2 - (vButonWidth*3)/2,ekranYarisi/5 + vButonWidth + 15,vButonWidth*3,vButonWidth), string.Empty,styles[2]))
	    {
	    	TekrarOyna();
	    }

        if (GUI.Button (new Rect(ekranYarisi/2 - (vButonWidth*3)/2,ekranYarisi/5 + vButonWidth*2 + 25,vButonWidth*3, vButonWidth), string.Empty, styles[3]))
	    {
	    	AnaMenu();
	    }

        GUI.EndGroup();
    }

    void DevamEt()
    {
        enabled = false;
    }

    void TekrarOyna()
    {
        Time.timeScale = 1;
        Application.LoadLevel(Application.loadedLevel);
    }

    void AnaMenu()
    {
      Time.timeScale = 1;
      Application.LoadLevel("Giris");
    }

}
