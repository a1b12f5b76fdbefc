/*
 * Keeps one shared manager: Awake stores it in _instance so enemies can add to its defeng score,
 * Update shows that score in jifeng each frame, and tsfganmestate toggles pause.
 */
using UnityEngine;
using UnityEngine.UI;
//枚举类用于监测游戏的状态信息如运行暂停
public enum GameState
{
    runing,
    pause
}
public class gamemanager : MonoBehaviour {

    public static gamemanager _instance;
    Canvas guitext;
    public GameState gamestate;
    public Text jifeng;
    public int defeng=20;

    public static gamemanager Instance
    {
        get
        {
            return _instance;
        }
    }
	void Awake () {
        _instance = this;
	}
	void Start () {
		
	}
	
	void Update () {
        jifengb();

	}
    public void tsfganmestate()
    {
        if(gamestate==GameState.runing)
        {
            pausegame();
        }
        else if(gamestate==GameState.pause)
        {
            continuegame();
        }
    }
    public void pausegame()
    {
        // Zero timeScale freezes the deltaTime-based movement of enemies, bullets and the
        // background.
        Time.timeScale = 0;
        gamestate = GameState.pause;
    }
    public void continuegame()
    {
        Time.timeScale = 1;
        gamestate = GameState.runing;
    }
    public void jifengb()
    {
        jifeng.text = "scoer:" + defeng.ToString();
    }
}
