// The Unity scene: builds it, then holds each input line's keys for one second.
using UnityEngine;
using static System.Console;

public static class Program
{
    /// <summary>
    /// Clears the shared scene and rebuilds it, so each test starting here gets a fresh scene; the
    /// GameManager's static gm is read only after Instantiate has sent its components Awake and
    /// Start.
    /// </summary>
    public static GameManager Scene()
    {
        Engine.scene.Clear();
        // The player is added to the scene directly, not through Instantiate, so its components
        // receive no Awake or Start message.
        var player = new GameObject("player", typeof(RemeControl), typeof(Collider)) { tag = "Player" };
        player.children.Add(new GameObject("reme"));
        Engine.scene.Add(player);
        Object.Instantiate(new GameObject("ball", typeof(ball), typeof(Collider)), new Vector3(5, 0, 0));
        Object.Instantiate(new GameObject("GameManager", typeof(GameManager)));
        var gm = GameManager.gm;
        gm.player = player;
        // The boss is built but never added to the scene; both enemy fields point to this one
        // object.
        gm.enemy1 = gm.enemy2 = new GameObject("boss", typeof(boss), typeof(Collider)) { tag = "Enemy" };
        return gm;
    }

    static void Main()
    {
        Scene();
        // ReadLine gives null at end of input, which ends the loop; 50 frames of 0.02 s hold each
        // line's keys for one second.
        while (ReadLine() is string keys)
        {
            Engine.Step(keys, 50);
            WriteLine(string.Join("; ", Engine.scene.ConvertAll(obj => obj.name + " " + obj.position)));
        }
    }
}
