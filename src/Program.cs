/*
 * Reads commands from standard input after loading scene 0. "mouse" sets the mouse position and
 * button. "click" sends OnMouseUpAsButton to the first object with that name. "step" runs frames
 * of 1/60 s, then prints each placed object's name, position and text, followed by a blank line.
 * Scene0 builds the objects and wires templates into components, and LoadScene places the ones it
 * returns.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

SceneManager.scenes.Add(Program.Scene0);
SceneManager.LoadScene(0);
string line;
while ((line = Console.ReadLine()) != null)
{
    var words = line.Split();
    if (words[0] == "mouse")
    {
        Input.mousePosition = new Vector3(float.Parse(words[1]), float.Parse(words[2]), 0);
        // Any fourth word other than "down" means released, and a "mouse" line with fewer than
        // four words throws here.
        Input.mouseHeld = words[3] == "down";
    }
    else if (words[0] == "click")
        GameObject.Find(words[1])?.SendMessage("OnMouseUpAsButton");
    else if (words[0] == "step")
    {
        // A count of zero or less runs no frame but still prints the state.
        for (int i = int.Parse(words[1]); i > 0; i--)
            Player.Frame(1 / 60f);
        foreach (var obj in Player.objects)
            Console.WriteLine($"{obj.name} {obj.transform.position.x:0.00} {obj.transform.position.y:0.00} {obj.GetComponent<Text>()?.text}".TrimEnd());
        Console.WriteLine();
    }
}

public partial class Program
{
    public static GameObject[] Scene0()
    {
        // explosion and bullet are never returned or placed, so they get no Update and serve only
        // as originals for Instantiate to copy.
        var explosion = new GameObject("explosion");
        var bullet = new GameObject("bullet");
        bullet.AddComponent<Bullet>();
        bullet.AddComponent<Collider2D>().radius = 0.1f;
        var low = At("background", 0);
        var high = At("background", 14.7f);
        low.AddComponent<BackgroundScroller>();
        high.AddComponent<BackgroundScroller>();
        var plane = At("hero", -3);
        plane.tag = "hero";
        plane.AddComponent<hero>().bow2 = explosion;
        plane.AddComponent<gun>().bullet = bullet;
        plane.AddComponent<AudioSource>();
        plane.AddComponent<Collider2D>();
        var spawn = At("enemyspawner", 6).AddComponent<EnemySpawner>();
        spawn.enemy0prefab = Enemy("enemy0", 1, 1, 0.3f, explosion);
        spawn.enemy1prefab = Enemy("enemy1", 3, 5, 0.5f, explosion);
        spawn.enemy2prefab = Enemy("enemy2", 10, 20, 1f, explosion);
        var manager = At("gamemanager", 0);
        manager.AddComponent<gamemanager>().jifeng = manager.AddComponent<Text>();
        var pause = At("gamepause", 0);
        pause.AddComponent<gamepause>();
        pause.AddComponent<AudioSource>();
        var over = At("gameover", 0);
        over.AddComponent<gameover>().rstart = over.AddComponent<Text>();
        return new[] { low, high, plane, spawn.gameObject, manager, pause, over };
    }

    static GameObject At(string name, float y)
    {
        var obj = new GameObject(name);
        obj.transform.position = new Vector3(0, y, 0);
        return obj;
    }

    static GameObject Enemy(string name, int hp, int defeng, float radius, GameObject explosion)
    {
        var plane = new GameObject(name);
        var script = plane.AddComponent<enemy>();
        (script.hp, script.defeng, script.bow1) = (hp, defeng, explosion);
        plane.AddComponent<Collider2D>().radius = radius;
        // Without this Rigidbody2D, contact with the bullet or the hero, which have only
        // colliders, would raise no OnTriggerEnter2D.
        plane.AddComponent<Rigidbody2D>();
        return plane;
    }
}
