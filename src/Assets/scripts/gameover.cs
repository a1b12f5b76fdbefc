/*
 * Shows a restart label once the hero dies and reloads the first scene when this object is
 * clicked. Start blanks the label so it stays hidden until rstartgame.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class gameover : MonoBehaviour {

    public Text rstart;
    public bool gameaver;
    private void OnMouseUpAsButton()
    {
        print("cik2");
        rgame();
    }
    // Use this for initialization
    void Start () {
        rstart.text = string.Empty;
    }
	
	// Update is called once per frame
	void Update () {
		
	}
    public void rstartgame()
    {
        gameaver = true;
        rstart.text = "重新开始";
    }
    public void rgame()
    {
        SceneManager.LoadScene(0);
    }
}
