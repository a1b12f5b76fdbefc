/*
 * Lets the player drag the hero with the mouse, keeps it inside a fixed box, and loses hp when
 * enemies send bahit. On death it destroys itself, spawns bow2 and asks the gameover object to
 * show its restart label.
 */
using UnityEngine;

public class hero : MonoBehaviour {

    bool isMouseDown;
    Vector3 lastmp = Vector3.zero;
    public int hp = 20;
    public bool isDeath;
    public GameObject bow2;
    // Use this for initialization
    void Start () {
        GetComponent<AudioSource>().Play();
	}
	
	// Update is called once per frame
	void Update () {

        if (isDeath)
        {
            Destroy(this.gameObject);
            Instantiate(bow2, transform.position, transform.rotation);
            GameObject.Find("gameover").GetComponent<gameover>().rstartgame();
        }

        if (Input.GetMouseButtonDown(0))
        {
            isMouseDown = true;
        }
        if(Input.GetMouseButtonUp(0))
        {
            isMouseDown = false;
            lastmp = Vector3.zero;
        }
        if(isMouseDown)
        {
            // A zero lastmp marks the first frame of a drag, so the hero doesn't jump to the
            // cursor.
            if(lastmp!=Vector3.zero)
            {
                Vector3 mp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                // Moving by the cursor's offset keeps the grip point: if the cursor moves 0.5
                // right, the hero moves 0.5 right.
                Vector3 off = mp - lastmp;
                transform.position = transform.position + off;
                checkposition();
            }
            lastmp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        }

    }
    /// <summary>
    /// Clamps x to -2.3..2.3 and y to -3.7..3, and sets z to 0.
    /// </summary>
    void checkposition()
    {
        Vector3 pos = transform.position;
        float tox = pos.x;
        float toy = pos.y;
        if (tox<-2.3f)
        {
            tox = -2.3f;
        }
        if (tox>2.3f)
        {
            tox = 2.3f;
        }
        if (toy>3f)
        {
            toy = 3f;
        }
        if(toy<-3.7f)
        {
            toy = -3.7f;
        }
        transform.position = new Vector3(tox, toy, 0);
    }
    //英雄机碰撞到敌机受伤
    public void bahit()
    {
        hp--;
        if(hp<0)
        {
            isDeath = true;
        }
    }
}
