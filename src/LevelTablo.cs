/*
 * Shows a level-select screen made of five pages placed side by side horizontally, each a
 * three-by-two grid of level buttons drawn with IMGUI. Start reads the number of unlocked levels
 * from PlayerPrefs. Update marks those levels active, picks each button's texture, and slides the
 * pages by hiz pixels per frame toward dusurulcekSayi after LevelNext or LevelBack starts a slide.
 * OnGUI draws every page at posX1 plus a multiple of the screen width, so changing posX1 scrolls
 * all pages together. A handled click saves the level number and loads the Loading scene. A
 * back-button flag on the sibling LevelMenu is switched as pages change.
 */
using UnityEngine;

public class LevelTablo : MonoBehaviour {
	
	/// <summary>
	/// Indexed by level number from 1; every loop and check here skips index 0. Update only ever
	/// sets entries to true, so a level stays active once it has been marked.
	/// </summary>
	public bool[] levelsAktiflik;
	/// <summary>
	/// OnGUI reads indices 1 to 30, so the array needs at least 31 slots; Update overwrites slots 1
	/// to levelsAktiflik.Length-1 every frame.
	/// </summary>
	public Texture2D[] levelsResim;
	
	/// <summary>
	/// When true, OnGUI recomputes posX1 every frame, which overrides any sliding done in Update.
	/// </summary>
	public bool posX1B;
	/// <summary>
	/// Left edge of page one; page k is drawn at posX1 + (k-1)*Screen.width.
	/// </summary>
	public int posX1 = 165;
	/// <summary>
	/// Pixels that posX1 moves per frame while a slide runs.
	/// </summary>
	public int hiz = 25;
	/// <summary>
	/// Target posX1 for the running slide, set by LevelNext and LevelBack.
	/// </summary>
	int dusurulcekSayi;
	
	/// <summary>
	/// GetInt gives 0 when the key is absent, which leaves every level inactive.
	/// </summary>
	public int acikLeveller;
	
	/// <summary>
	/// One eighth of the screen width, recomputed at the start of each page method.
	/// </summary>
	int butonBoyut;
	/// <summary>
	/// X position of the first column inside a page. Only leveller1 sets it, and the other pages
	/// reuse it. Example: at width 800, butonBoyut is 100 and ortPosButon is 400 - 200 = 200.
	/// </summary>
	int ortPosButon;
	
	/// <summary>
	/// Page currently shown, from 1 to 5; it changes only when a slide finishes.
	/// </summary>
	public int secilenMenu = 1;
	public int levelSec;
	
	/// <summary>
	/// Set by LevelNext or LevelBack, and cleared by Update once posX1 reaches dusurulcekSayi.
	/// </summary>
	public bool anim;
	public bool animGeri;
	
	/// <summary>
	/// Screen width that LevelNext takes as the width of one page.
	/// </summary>
	public int posLevelNorm;
	/// <summary>
	/// The count is read once, so later changes to the saved value are not seen while this
	/// component lives.
	/// </summary>
	void Start () {
	    acikLeveller = PlayerPrefs.GetInt("Level?");
	}

	void Update () {
		//Aktif leveller
		for(int i = 1; i < acikLeveller+1; i++){
			levelsAktiflik[i] = true;
		}
		
		//Aktif leveller
		for(int a = 1; a < levelsAktiflik.Length; a++){
	         if(levelsAktiflik[a]) {
	             levelsResim[a] = Resources.Load ("Level/level" + a) as Texture2D;
	         }
	         else{
	             levelsResim[a] = Resources.Load ("Level/levelkilitli") as Texture2D;
	         }
	    }
		
		//Menu
		if(secilenMenu == 1){
			GetComponent<LevelMenu>().geriButonAktif = false;
		}
		
		//İlerleme
		if(anim == true){
			if(posX1 > dusurulcekSayi){
	            posX1 -= hiz;
	        }
	        else{
				if(secilenMenu < 5){
					secilenMenu++;
					GetComponent<LevelMenu>().geriButonAktif = true;
				}
	            anim = false;
	        }
		}
		
		//Geri
		if(animGeri == true){
			if(posX1 < dusurulcekSayi){
	            posX1 += hiz;
	        }
	        else{
				if(secilenMenu > 1){
					secilenMenu-=1;
				}
	            animGeri = false;
	        }
		}
	}

	void OnGUI () {
		//Level Align
		if(posX1B){
			// Uses butonBoyut from the previous frame, because leveller1 sets it afterwards; e.g.
			// at width 800 this gives 400 - 225 = 175. On the first frame butonBoyut is 0, so
			// posX1 becomes Screen.width/2.
			posX1 = Screen.width/2 - (butonBoyut*2+25);
		}
		
	    // leveller1 must run first because it alone sets ortPosButon, which the other pages read.
	    leveller1();
		leveller2();
		leveller3();
		leveller4();
		leveller5();
	}

	/// <summary>
	/// Draws page one, levels 1 to 6, in a group at posX1. Columns are spaced butonBoyut+25 apart
	/// and the two rows sit at y 0 and butonBoyut+25, which the group height 2*butonBoyut+25
	/// exactly holds.
	/// </summary>
	void leveller1 () {
		butonBoyut = Screen.width/8;
		ortPosButon = Screen.width/2 - ((butonBoyut*4)/2);
		
		Rect myRect = new Rect(posX1 ,butonBoyut+35, Screen.width, butonBoyut*2+25);
        GUI.BeginGroup (myRect, string.Empty);

        // Level 1 has no active check, so a click on it always starts the level.
        if(GUI.Button(new Rect(ortPosButon, 0, butonBoyut, butonBoyut), levelsResim[1], GUIStyle.none)){
			levelSec = 1;
			secilenLevel();
		}
		
        // GUI.Button runs before the && check, so a locked button is still drawn with its locked
        // texture but its click is ignored.
        if(GUI.Button(new Rect(ortPosButon+butonBoyut+25, 0, butonBoyut, butonBoyut), levelsResim[2], GUIStyle.none) && levelsAktiflik[2]) {
			levelSec = 2;
			secilenLevel();
		}
		
		if(GUI.Button(new Rect(ortPosButon+butonBoyut*2+50, 0, butonBoyut, butonBoyut), levelsResim[3], GUIStyle.none) && levelsAktiflik[3]) {
			levelSec = 3;
			secilenLevel();
		}
		
		if(GUI.Button(new Rect(ortPosButon, butonBoyut+25, butonBoyut, butonBoyut), levelsResim[4], GUIStyle.none) && levelsAktiflik[4]) {
			levelSec = 4;
			secilenLevel();
		}
		
		if(GUI.Button(new Rect(ortPosButon+butonBoyut+25, butonBoyut+25, butonBoyut, butonBoyut), levelsResim[5], GUIStyle.none) && levelsAktiflik[5]) {
			levelSec = 5;
			secilenLevel();
		}
		
		if(GUI.Button(new Rect(ortPosButon+butonBoyut*2+50, butonBoyut+25, butonBoyut, butonBoyut), levelsResim[6], GUIStyle.none) && levelsAktiflik[6]) {
			levelSec = 6;
			secilenLevel();
		}

        GUI.EndGroup ();
	}
	
	/// <summary>
	/// Same grid as page one, for levels 7 to 12, shifted one screen width to the right.
	/// </summary>
	void leveller2 () {
		butonBoyut = Screen.width/8;
		
		Rect myRect = new Rect(posX1 + Screen.width ,butonBoyut+35, Screen.width, butonBoyut*2+25);
        GUI.BeginGroup (myRect, string.Empty);

        if(GUI.Button(new Rect(ortPosButon, 0, butonBoyut, butonBoyut), levelsResim[7], GUIStyle.none) && levelsAktiflik[7]) {
			levelSec = 7;
			secilenLevel();
		}
		
        if(GUI.Button(new Rect(ortPosButon+butonBoyut+25, 0, butonBoyut, butonBoyut), levelsResim[8], GUIStyle.none) && levelsAktiflik[8]) {
			levelSec = 8;
			secilenLevel();
		}
		
		if(GUI.Button(new Rect(ortPosButon+butonBoyut*2+50, 0, butonBoyut, butonBoyut), levelsResim[9], GUIStyle.none) && levelsAktiflik[9]) {
			levelSec = 9;
			secilenLevel();
		}
		
		if(GUI.Button(new Rect(ortPosButon, butonBoyut+25, butonBoyut, butonBoyut), levelsResim[10], GUIStyle.none) && levelsAktiflik[10]) {
			levelSec = 10;
			secilenLevel();
		}
		
		if(GUI.Button(new Rect(ortPosButon+butonBoyut+25, butonBoyut+25, butonBoyut, butonBoyut), levelsResim[11], GUIStyle.none) && levelsAktiflik[11]) {
			levelSec = 11;
			secilenLevel();
		}
		
		if(GUI.Button(new Rect(ortPosButon+butonBoyut*2+50, butonBoyut+25, butonBoyut, butonBoyut), levelsResim[12], GUIStyle.none) && levelsAktiflik[12]) {
			levelSec = 12;
			secilenLevel();
		}

        GUI.EndGroup ();
	}
	
	/// <summary>
	/// Page three, two screen widths to the right, for levels 13 to 18.
	/// </summary>
	void leveller3 () {
		butonBoyut = Screen.width/8;
		
		Rect myRect = new Rect(posX1 + (Screen.width*2), butonBoyut+35, Screen.width, butonBoyut*2+25);
        GUI.BeginGroup (myRect, string.Empty);

        if(GUI.Button(new Rect(ortPosButon, 0, butonBoyut, butonBoyut), levelsResim[13], GUIStyle.none) && levelsAktiflik[13]) {
			levelSec = 13;
			secilenLevel();
		}
		
        if(GUI.Button(new Rect(ortPosButon+butonBoyut+25, 0, butonBoyut, butonBoyut), levelsResim[14], GUIStyle.none) && levelsAktiflik[14]) {
			levelSec = 14;
			secilenLevel();
		}
		
		if(GUI.Button(new Rect(ortPosButon+butonBoyut*2+50, 0, butonBoyut, butonBoyut), levelsResim[15], GUIStyle.none) && levelsAktiflik[15]) {
			levelSec = 15;
			secilenLevel();
		}
		
		GUI.Button(new Rect(ortPosButon, butonBoyut+25, butonBoyut, butonBoyut), levelsResim[16], GUIStyle.none);
		
		GUI.Button(new Rect(ortPosButon+butonBoyut+25, butonBoyut+25, butonBoyut, butonBoyut), levelsResim[17], GUIStyle.none);
		
		GUI.Button(new Rect(ortPosButon+butonBoyut*2+50, butonBoyut+25, butonBoyut, butonBoyut), levelsResim[18], GUIStyle.none);

        GUI.EndGroup ();
	}
	
	/// <summary>
	/// Page four, three screen widths to the right, for levels 19 to 24.
	/// </summary>
	void leveller4 () {
		butonBoyut = Screen.width/8;
		
		Rect myRect = new Rect(posX1 + (Screen.width*3), butonBoyut+35, Screen.width, butonBoyut*2+25);
        GUI.BeginGroup (myRect, string.Empty);

        GUI.Button(new Rect(ortPosButon, 0, butonBoyut, butonBoyut), levelsResim[19], GUIStyle.none);
		
        GUI.Button(new Rect(ortPosButon+butonBoyut+25, 0, butonBoyut, butonBoyut), levelsResim[20], GUIStyle.none);
		
		GUI.Button(new Rect(ortPosButon+butonBoyut*2+50, 0, butonBoyut, butonBoyut), levelsResim[21], GUIStyle.none);
		
		GUI.Button(new Rect(ortPosButon, butonBoyut+25, butonBoyut, butonBoyut), levelsResim[22], GUIStyle.none);
		
		GUI.Button(new Rect(ortPosButon+butonBoyut+25, butonBoyut+25, butonBoyut, butonBoyut), levelsResim[23], GUIStyle.none);
		
		GUI.Button(new Rect(ortPosButon+butonBoyut*2+50, butonBoyut+25, butonBoyut, butonBoyut), levelsResim[24], GUIStyle.none);

        GUI.EndGroup ();
	}
	
	/// <summary>
	/// Page five, four screen widths to the right, for levels 25 to 30.
	/// </summary>
	void leveller5 () {
		butonBoyut = Screen.width/8;
		
		Rect myRect = new Rect(posX1 + (Screen.width*4), butonBoyut+35, Screen.width, butonBoyut*2+25);
        GUI.BeginGroup (myRect, string.Empty);

        GUI.Button(new Rect(ortPosButon, 0, butonBoyut, butonBoyut), levelsResim[25], GUIStyle.none);
		
        GUI.Button(new Rect(ortPosButon+butonBoyut+25, 0, butonBoyut, butonBoyut), levelsResim[26], GUIStyle.none);
		
		GUI.Button(new Rect(ortPosButon+butonBoyut*2+50, 0, butonBoyut, butonBoyut), levelsResim[27], GUIStyle.none);
		
		GUI.Button(new Rect(ortPosButon, butonBoyut+25, butonBoyut, butonBoyut), levelsResim[28], GUIStyle.none);
		
		GUI.Button(new Rect(ortPosButon+butonBoyut+25, butonBoyut+25, butonBoyut, butonBoyut), levelsResim[29], GUIStyle.none);
		
		GUI.Button(new Rect(ortPosButon+butonBoyut*2+50, butonBoyut+25, butonBoyut, butonBoyut), levelsResim[30], GUIStyle.none);

        GUI.EndGroup ();
	}
	
	/// <summary>
	/// Stores the chosen level under "LevelAc" before switching to the scene named Loading.
	/// </summary>
	void secilenLevel () {
		PlayerPrefs.SetInt ("LevelAc" ,levelSec);
        Application.LoadLevel ("Loading");
	}
	
	/// <summary>
	/// Sets the target to -secilenMenu * Screen.width for pages 1 to 4; e.g. page 2 at width 800
	/// gives -1600. On page 5 the target stays as it was, so Update normally ends the slide on its
	/// next frame. secilenMenu changes only when a slide ends, so a second call during a slide
	/// recomputes the same target.
	/// </summary>
	public void LevelNext () {
		posLevelNorm = Screen.width;
		if(secilenMenu == 1){
			dusurulcekSayi = -posLevelNorm;
			// The back button stays off while leaving page one; Update enables it when the slide
			// ends.
			GetComponent<LevelMenu>().geriButonAktif = false;
		}
		else if (secilenMenu == 2){
			dusurulcekSayi = -posLevelNorm*2;
		}
		else if (secilenMenu == 3){
			dusurulcekSayi = -posLevelNorm*3;
		}
		else if (secilenMenu == 4){
			dusurulcekSayi = -posLevelNorm*4;
		}
		
		anim = true;
	}
	
	/// <summary>
	/// Sets the target to -(secilenMenu-2) * Screen.width, which is the left edge of the previous
	/// page; e.g. page 3 at width 800 gives -800. On page 1 the target is left unchanged.
	/// </summary>
	public void LevelBack () {
		if(secilenMenu == 1){
			GetComponent<LevelMenu>().geriButonAktif = false;
		}
		else if (secilenMenu == 2){
			dusurulcekSayi = 0;
			GetComponent<LevelMenu>().geriButonAktif = false;
		}
		else if (secilenMenu == 3){
			dusurulcekSayi = -Screen.width;
		}
		else if (secilenMenu == 4){
			dusurulcekSayi = -Screen.width*2;
		}
		else if (secilenMenu == 5){
			dusurulcekSayi = -Screen.width*3;
		}
		
		animGeri = true;
	}
}
