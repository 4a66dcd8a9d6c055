/*
 * On Start, spawns the araclar prefab at the saved "Arac" index (0 if unset), using this object's
 * position and rotation.
 */
using UnityEngine;

public class OyuncuOlustur : MonoBehaviour {
	
	public GameObject[] araclar;
	
	int secilenAraba;

	void Start () {
	    OyuncuOlusturV ();
	}

	void OyuncuOlusturV (){
		secilenAraba = PlayerPrefs.GetInt ("Arac");
		Instantiate (araclar[secilenAraba], transform.position, transform.rotation);
	}	
}
