/*
 * Each frame eases this object's position and rotation toward the object tagged "Takip" by a
 * fraction of Speed times frame time, and does nothing when no such object is found.
 */
using UnityEngine;

public class Camera1 : MonoBehaviour {

	public GameObject Kamera;
	public int sayac;
	public bool Aktif;
	public float Speed = 5;

	void Update () {

	
		Kamera = GameObject.FindWithTag("Takip");

		if(Kamera)
		{

			transform.position = Vector3.Lerp( transform.position, Kamera.transform.position, Time.deltaTime * Speed);
			transform.rotation = Quaternion.Slerp( transform.rotation, Kamera.transform.rotation, Time.deltaTime * Speed);
		}
	}
}
