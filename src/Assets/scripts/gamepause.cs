/*
 * Clicking this object toggles pause through the shared gamemanager and plays its sound.
 */
using UnityEngine;
using UnityEngine.UI;

public class gamepause : MonoBehaviour {

    public AudioClip bt;
    private void OnMouseUpAsButton()
    {
         print("cik");
        gamemanager._instance.tsfganmestate();
        GetComponent<AudioSource>().Play();
    }
}
