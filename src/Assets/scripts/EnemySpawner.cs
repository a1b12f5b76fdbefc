/*
 * Spawns three enemy prefabs on repeating timers, at a random x and at this object's height. Start
 * schedules each spawner method by name, first after one second and then every its rate in
 * seconds.
 */
using UnityEngine;

public class EnemySpawner : MonoBehaviour {

    public GameObject enemy0prefab;
    public GameObject enemy1prefab;
    public GameObject enemy2prefab;
    public float enemy0rate = 0.5f;
    public float enemy1rate = 1f;
    public float enemy2rate = 5f;
    void Start()
    {
        // The rates are read once here, so later changes don't reschedule anything.
        InvokeRepeating("ctenemy0", 1, enemy0rate);
        InvokeRepeating("ctenemy1", 1, enemy1rate);
        InvokeRepeating("ctenemy2", 1, enemy2rate);
    }
    void Update()
    {

    }
    public void ctenemy0()
    {
        // The float Random.Range includes both ends, so x lies from -2.1 to 2.15.
        float ranX = Random.Range(-2.1f, 2.15f);
        Instantiate(enemy0prefab, new Vector3(ranX, transform.position.y, transform.position.z), Quaternion.identity);
    }
    public void ctenemy1()
    {
        float ranX = Random.Range(-2.1f, 2.15f);
        Instantiate(enemy1prefab, new Vector3(ranX, transform.position.y, transform.position.z), Quaternion.identity);
    }
    public void ctenemy2()
    {
        float ranX = Random.Range(-2.1f, 2.15f);
        Instantiate(enemy2prefab, new Vector3(ranX, transform.position.y, transform.position.z), Quaternion.identity);
    }

}
