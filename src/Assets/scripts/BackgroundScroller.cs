using UnityEngine;

public class BackgroundScroller : MonoBehaviour {

    public float moveSpeed = 2.0f;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        transform.Translate(Vector3.down * moveSpeed * Time.deltaTime);
        Vector3 pos = transform.position;
        // At y -13.9 the jump of 29.4 returns it to about 15.5.
        if (pos.y <= -13.9f)
        {
            transform.position = new Vector3(pos.x, pos.y + 29.4f, pos.z);
        }
	}
}
