/*
 * Destroys both itself and whatever enters its 3D trigger collider.
 */
using UnityEngine;

public class CollisionDestroyer : MonoBehaviour {
    private void OnTriggerEnter(Collider other)
    {
        Destroy(other.gameObject);
        Destroy(this.gameObject);
        print("pz");
    }

}
