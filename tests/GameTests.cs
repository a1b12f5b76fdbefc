/*
 * Tests the game's components through the stubbed engine, starting each test from a freshly loaded
 * scene 0 and advancing Player.Frame at 1/60 s. Helpers set Input fields directly, clone the
 * unplaced templates through Instantiate, and find objects by name. Engine state is static, so the
 * constructor restores timeScale. It relies on LoadScene marking the previous objects destroyed,
 * which also stops their repeating invokes.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class GameTests
{
    public GameTests()
    {
        // The scene list is static and outlives each test instance, so Scene0 is added only once.
        if (SceneManager.scenes.Count == 0)
            SceneManager.scenes.Add(Program.Scene0);
        // timeScale is static and scales every frame's deltaTime, so it is reset before the scene
        // is rebuilt.
        Time.timeScale = 1;
        SceneManager.LoadScene(0);
    }

    static void Step(int frames)
    {
        for (int i = 0; i < frames; i++)
            Player.Frame(1 / 60f);
    }

    static Vector3 Drag(float x, float y, bool held = true)
    {
        Input.mousePosition = new Vector3(x, y, 0);
        Input.mouseHeld = held;
        Step(1);
        return GameObject.Find("hero").transform.position;
    }

    static GameObject[] Named(string name) => Player.objects.Where(obj => obj.name == name).ToArray();

    static Vector3[] Positions() => Player.objects.Select(obj => obj.transform.position).ToArray();

    static GameObject Spawn(GameObject prefab, float x, float y) => GameObject.Instantiate(prefab, new Vector3(x, y, 0), Quaternion.identity);

    static GameObject Enemy0 => GameObject.Find("enemyspawner").GetComponent<EnemySpawner>().enemy0prefab;

    [Fact]
    public void BackgroundScrollsDownAndWrapsBackUp()
    {
        Step(420);
        Assert.Equal(15.4, Named("background")[0].transform.position.y, 1);
    }

    [Fact]
    public void DraggingMovesTheHeroByTheDragInsideTheScreen()
    {
        Drag(100, 100);
        // The mouse moved 50 pixels, and (150 − 100) / 100 = 0.5 world units on each axis, taking
        // the hero from (0, −3) to (0.5, −2.5).
        Assert.Equal(new Vector3(0.5f, -2.5f, 0), Drag(150, 150));
        Drag(5000, -5000);
        Drag(0, 0, false);
        // The huge drag pushes the hero to its limits of 2.3 and −3.7, and frames with the button
        // up leave it there.
        Assert.Equal(new Vector3(2.3f, -3.7f, 0), Drag(-5000, 5000, false));
    }

    [Fact]
    public void GunFiresFromTheHeroAndBulletsFlyUpAndGo()
    {
        GameObject.Destroy(GameObject.Find("enemyspawner"));
        Step(74);
        var bullets = Named("bullet");
        Assert.Equal(2, bullets.Length);
        Assert.Equal(-2.57, bullets[0].transform.position.y, 2);
        Step(350);
        Assert.DoesNotContain(bullets[0], Player.objects);
    }

    [Fact]
    public void SpawnerSendsTheThreeKindsFromItsHeight()
    {
        Step(62);
        foreach (var name in new[] { "enemy0", "enemy1", "enemy2" })
        {
            var position = Assert.Single(Named(name)).transform.position;
            Assert.InRange(position.x, -2.1f, 2.15f);
            Assert.Equal(5.97, position.y, 2);
        }
    }

    [Fact]
    public void BulletsCostAnEnemyHpAndItsDeathScores()
    {
        var target = Spawn(Enemy0, 2, 0);
        var bullet = GameObject.Find("hero").GetComponent<gun>().bullet;
        // The shot overlaps the target at once, and the enemy's Rigidbody2D lets the pair raise
        // OnTriggerEnter2D.
        var shot = Spawn(bullet, 2, 0);
        Step(2);
        Assert.DoesNotContain(shot, Player.objects);
        Assert.Contains(target, Player.objects);
        Spawn(bullet, 2, 0);
        Step(2);
        Assert.Single(Named("explosion"));
        // 21 is the 20 that a fresh scene holds in defeng, as the restart test shows, plus
        // enemy0's defeng of 1.
        Assert.Equal("scoer:21", GameObject.Find("gamemanager").GetComponent<Text>().text);
    }

    [Fact]
    public void EnemyContactCostsTheHeroOneHpAndItsDeathShowsRestart()
    {
        var plane = GameObject.Find("hero").GetComponent<hero>();
        Spawn(Enemy0, 0, -3);
        Step(30);
        // Touch sends OnTriggerEnter2D only when a pair starts to overlap, not on each frame it
        // stays overlapped.
        Assert.Equal(19, plane.hp);
        plane.hp = 0;
        Spawn(Enemy0, 0, -3);
        Step(2);
        Assert.Equal("重新开始", GameObject.Find("gameover").GetComponent<Text>().text);
    }

    [Fact]
    public void PauseClickFreezesTheSceneAndASecondResumesIt()
    {
        Step(61);
        var pause = GameObject.Find("gamepause");
        pause.SendMessage("OnMouseUpAsButton");
        Assert.True(pause.GetComponent<AudioSource>().isPlaying);
        var frozen = Positions();
        Step(60);
        Assert.Equal(frozen, Positions());
        pause.SendMessage("OnMouseUpAsButton");
        Step(1);
        Assert.NotEqual(frozen, Positions());
    }

    [Fact]
    public void GameoverClickBuildsSceneZeroAnew()
    {
        var plane = GameObject.Find("hero");
        gamemanager._instance.defeng = 50;
        // LoadScene rebuilds scene 0 within this call, so no frame is needed before checking.
        GameObject.Find("gameover").SendMessage("OnMouseUpAsButton");
        Assert.DoesNotContain(plane, Player.objects);
        Assert.Equal(20, gamemanager._instance.defeng);
    }

    [Fact]
    public void CollisionDestroyerDestroysBothThatMeet()
    {
        var mover = GameObject.Find("gamepause");
        mover.AddComponent<CollisionDestroyer>();
        mover.AddComponent<Collider>();
        mover.AddComponent<Rigidbody>();
        GameObject.Find("gameover").AddComponent<Collider>();
        Step(1);
        // Both sit at the origin with radius 0.5, so distance 0 is under the reach of 1.0, and
        // with one Rigidbody present the pair raises OnTriggerEnter.
        Assert.Empty(Named("gamepause").Concat(Named("gameover")));
    }
}
