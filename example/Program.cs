// The start: plays the engine's part, with the scenes built in code.
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Every new GameObject adds itself to Engine.objects in its constructor, so Make both creates and
/// registers an object. Its parent link is what lets Destroy, activation and Instantiate's copy
/// treat it as a child.
/// </summary>
public static class Program
{
    static GameObject Make(string name, GameObject parent = null, float x = 0) =>
        new GameObject(name) { transform = { parent = parent?.transform, position = new Vector3(x) } };

    public static void Scenes()
    {
        Engine.scenes["Splash"] = () => Make("Splash").AddComponent<LoadByTime>();
        Engine.scenes["Game"] = Game;
    }

    static void Game()
    {
        Make("Main Camera").AddComponent<AudioListener>();
        var scripts = Make("Scripts");
        scripts.AddComponent<Score>().scoreTxt = Make("Score").AddComponent<Text>();
        var timing = scripts.AddComponent<Timing>();
        var over = timing.GameOverUI = Make("Game over");
        over.AddComponent<LoadLevel>().level = "Game";
        over.AddComponent<Quit>();
        over.AddComponent<ShowMenu>().Target = Make("Help", over);
        over.AddComponent<HighScore>().theText = Make("Best", over).AddComponent<Text>();
        timing.displayScore = Make("Your score", over).AddComponent<Text>();
        var bus = Make("Bus");
        // The bus stays inactive as a template, so it gets no frame messages. The copies that
        // Instantiate makes start active because Copy does not carry activeSelf over.
        bus.SetActive(false);
        bus.AddComponent<SpriteRenderer>();
        bus.AddComponent<BoxCollider2D>();
        var movement = bus.AddComponent<Movement>();
        (movement.speed, movement.dieTime) = (2, 20);
        var click = bus.AddComponent<Click>();
        (click.plus, click.shadow) = (Make("+1", bus), Make("Shadow", bus));
        // Buses start at x -5 and the collider tagged die sits at 5. The Engine sends a trigger
        // when two solid objects come within 1 of each other on x.
        var spawner = Make("Spawner", null, -5).AddComponent<Spawner>();
        (spawner.spawn, spawner.spawnTime) = (bus, 3);
        Make("Deadly zone", null, 5).AddComponent<BoxCollider2D>().gameObject.tag = "die";
    }

    public static void Play(float seconds)
    {
        // Frames are a fixed 0.02 s, rounded to a count: 1.9 s gives 95 frames. Game time grows by
        // 0.02 × timeScale per frame.
        for (var i = 0; i < Math.Round(seconds / 0.02f); i++)
            Engine.Frame(0.02f);
    }

    public static void Press(string message)
    {
        foreach (var o in Engine.Active())
            o.transform.SendMessage(message, SendMessageOptions.DontRequireReceiver);
    }

    public static void Main()
    {
        Scenes();
        Application.quitting += () => Environment.Exit(0);
        Application.LoadLevel("Splash");
        // Each input line runs one command and then prints every active object's name, x and any
        // text.
        for (string line; (line = Console.ReadLine()) != null;)
        {
            if (line.StartsWith("wait "))
                Play(float.Parse(line[5..]));
            else if (line.StartsWith("tap "))
                Engine.Tap(float.Parse(line[4..]));
            else
                Press(line);
            Console.WriteLine(string.Join(", ", Engine.Active()
                .ConvertAll(o => $"{o.name} {o.transform.position.x:0.##} {o.GetComponent<Text>()?.text}".Trim())));
        }
    }
}
