using UnityEngine;

public class LevelYukle : MonoBehaviour {

void Start () {
    // LevelTablo saves the chosen level as "LevelAc"; level n is build index n.
    Application.LoadLevel(PlayerPrefs.GetInt("LevelAc"));
}

}
