/*
 * Moves an enemy down each frame, removes it below y = -6, and on death swaps it for bow1. Bullets
 * send behit to lower hp, and toDie adds defeng to the shared gamemanager score.
 */
using UnityEngine;

public class enemy : MonoBehaviour {
    public float speed = 2.0f;
    public int hp = 1;
    public bool isDeath;
    public int defeng = 1;
    public GameObject bow1;
    int fenshu;
    void Start () {
		
	}
	
	void Update () {
        transform.Translate(Vector3.down * speed * Time.deltaTime);
        if (transform.position.y <= -6f)
        {
            Destroy(this.gameObject);
        }
        // Destroy takes effect at frame end, so the position is still valid for the spawned
        // object.
        if (isDeath)
        {
            Destroy(this.gameObject);
            Instantiate(bow1, transform.position, transform.rotation);
        }
    }
    //敌机被击中时调用此方法，血量小于0时判定其死亡
    public void behit(){
        hp--;
        // With hp 1, the first hit leaves 0, so death comes on the second hit.
        if(hp < 0)
        {
            isDeath = true;
            toDie();
        }
    }
    private void toDie()
    {

        if (!isDeath)
        {
            isDeath = true;
        }
        fenshu += defeng;
        gamemanager._instance.defeng += defeng;
    }
    //敌机与英雄机碰撞则英雄机掉血
    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.tag=="hero")
        {
            col.gameObject.SendMessage("bahit");
        }
    }
}
