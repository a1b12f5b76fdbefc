using UnityEngine;

public class Bullet : MonoBehaviour {

    public float speed = 2.0f;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        transform.Translate(Vector3.up * speed * Time.deltaTime);
        if (transform.position.y > 9f)
        {
            Destroy(gameObject);
        }
    }
    private void OnTriggerEnter2D(Collider2D col)
    {
        Destroy(gameObject);
        // Destroy waits until frame end, so the message is still sent; the target needs a behit
        // method.
        col.gameObject.SendMessage("behit");
    }
}
