// Stand-in for the Unity engine, not Unity.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    public static List<Func<GameObject[]>> scenes = new();

    public static void LoadScene(int sceneBuildIndex)
    {
        // Unity finishes loading in the next frame, but this stub swaps all objects at once and
        // calls Awake before returning.
        Player.objects.ForEach(Object.Destroy);
        Player.objects.Clear();
        Array.ForEach(scenes[sceneBuildIndex](), Player.Place);
    }
}
