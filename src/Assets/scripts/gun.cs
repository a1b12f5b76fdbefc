/*
 * Fires bullet copies from this position, starting one second after Start and repeating every rate
 * seconds.
 */
using UnityEngine;

public class gun : MonoBehaviour {
    public GameObject bullet;
    public float rate = 0.2f;

    void Start ()
    {
        Openfire();
    }
    public void fire()
    {
        Instantiate(bullet, transform.position, Quaternion.identity);
    }
    public void Openfire()
    {
        InvokeRepeating("fire", 1, rate);
    }
    void Update () {
		
	} 
}
