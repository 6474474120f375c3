// The start: it does the engine's part. It sets up the level "Will I Ever Get Laid" with the game's scripts,
// then plays one line of standard input a frame and prints what a player would see after it.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Game
{
    /// <summary>
    /// The same name keys Setup in Engine.Scenes and is passed to LoadScene, so the frame loop's
    /// Scenes[name] lookup finds this setup only if the two match.
    /// </summary>
    public const string Level = "Will I Ever Get Laid";
    /// <summary>
    /// The objects whose presence Show reports; each name must match one made in Setup, and a
    /// destroyed one drops out once its frame ends.
    /// </summary>
    static readonly string[] Things = { "theGate", "Opened", "Closed", "key", "diamond", "diamond1", "diamond2", "rubble" };
    /// <summary>
    /// Score objects are made with their Renderer off, so Show's HUD line lists only those the
    /// scripts have since switched on, in this order.
    /// </summary>
    static readonly string[] Hud = { "ScoreDiamond", "ScoreDiamond1", "ScoreDiamond2", "ScoreKey" };

    public static void Main()
    {
        Start();
        // ReadLine returns null at the end of input, which ends the game.
        for (var line = Console.ReadLine(); line != null; line = Console.ReadLine())
        {
            Console.WriteLine("> " + line);
            Step(line);
            Show();
        }
    }

    public static void Start()
    {
        // LoadScene only records the name; this Frame clears the scene and runs Setup at its end,
        // so the new scripts' Start waits for the next frame.
        Engine.Scenes[Level] = Setup;
        SceneManager.LoadScene(Level);
        Engine.Frame();
    }

    // W, A, S, D or Q (released), touch NAME, click restart, click difficulty, pick 0 or 1, or an empty line: one frame.
    public static void Step(string line)
    {
        // With a count of 2, everything after the first space is the argument, e.g. "touch
        // marker1" gives ["touch", "marker1"]; a blank line trims to "" and runs an empty frame.
        var word = line.Trim().Split(' ', 2);
        var arg = word.Length > 1 ? word[1] : "";
        KeyCode? released = null;
        switch (word[0])
        {
            case "": break;
            // The letters are KeyCode names, so Enum.Parse maps them, and Input.GetKeyUp reports
            // the key only during the frame below.
            case "W" or "A" or "S" or "D" or "Q": released = Enum.Parse<KeyCode>(word[0]); break;
            // This guard must come before the plain touch case; a missing object gets a message
            // and no frame.
            case "touch" when GameObject.Find(arg) == null: Console.WriteLine(arg + " is not in the level"); return;
            // Contact only queues the pair; both sides get OnTriggerEnter2D during the frame
            // below.
            case "touch": Engine.Contact(GameObject.Find("Character"), GameObject.Find(arg)); break;
            // Reload is called at once, before the frame below runs.
            case "click" when arg == "restart": GameObject.Find("Restart").GetComponent<myButtons>().Reload(); break;
            case "click" when arg == "difficulty": GameObject.Find("Difficulty").GetComponent<difficulty>().reload(); break;
            // Any other argument falls through to the default case.
            case "pick" when arg is "0" or "1":
                GameObject.Find("Dropdown").GetComponent<Dropdown>().value = int.Parse(arg);
                break;
            // An unknown line runs no frame.
            default: Console.WriteLine("not an input: " + line); return;
        }
        Engine.Frame(released);
    }

    static void Setup()
    {
        var character = Thing("Character");
        character.AddComponent<movement>();
        character.AddComponent<trigger>();
        // Mechanic and Reloader start disabled, and the frame loop starts only enabled scripts.
        character.AddComponent<Mechanic>().enabled = false;
        character.AddComponent<Reloader>().enabled = false;
        character.AddComponent<Rigidbody2D>();
        character.AddComponent<Animator>();
        foreach (var name in new[] { "theGate", "Opened", "Closed" })
        {
            var gate = Thing(name);
            gate.AddComponent<Gate>().enabled = false;
            gate.AddComponent<Renderer>();
        }
        Thing("key").AddComponent<Item>();
        foreach (var name in new[] { "diamond", "diamond1", "diamond2" }) Thing(name).AddComponent<ItemOpt>();
        Thing("marker1").AddComponent<ChangeDir>();
        Thing("marker2").AddComponent<ChangeDir>();
        var rubble = Thing("rubble");
        rubble.AddComponent<Rubble>();
        rubble.AddComponent<Renderer>();
        foreach (var name in Hud)
        {
            var score = new GameObject(name);
            score.AddComponent<Score>();
            // Off, so the HUD starts empty.
            score.AddComponent<Renderer>().enabled = false;
        }
        foreach (var name in new[] { "questLog", "keyLog" })
        {
            var log = new GameObject(name);
            log.AddComponent<questLog>();
            // The text starts null; Text keeps it null and Show prints it as empty.
            log.AddComponent<TextMesh>();
        }
        new GameObject("Restart").AddComponent<myButtons>();
        new GameObject("Difficulty").AddComponent<difficulty>();
        var list = new GameObject("Dropdown");
        list.AddComponent<Rigidbody2D>();
        // The Dropdown is created and handed to myDropdown's dropdownList in one statement.
        list.AddComponent<myDropdown>().dropdownList = list.AddComponent<Dropdown>();
    }

    // An object that can be met.
    static GameObject Thing(string name)
    {
        var thing = new GameObject(name);
        // The collider is what the other side of a contact receives through
        // GetComponent<Collider2D>; HUD and log objects have none.
        thing.AddComponent<BoxCollider2D>();
        return thing;
    }

    static void Show()
    {
        Console.WriteLine("  questLog: " + Text("questLog"));
        Console.WriteLine("  keyLog: " + Text("keyLog"));
        Console.WriteLine("  HUD: " + string.Join(" ", Hud.Where(name => GameObject.Find(name).GetComponent<Renderer>().enabled)));
        Console.WriteLine("  in the level: " + string.Join(" ", Things.Where(name => GameObject.Find(name) != null)));
        // Only difficulty 2 prints Hard; any other value prints Easy.
        Console.WriteLine("  velocity: " + GameObject.Find("Character").GetComponent<Rigidbody2D>().velocity + ", difficulty: " + (movement.difficulty == 2 ? "Hard" : "Easy"));
    }

    /// <summary>
    /// Newlines become " / " so a multi-line text fits on one output line.
    /// </summary>
    static string Text(string name) => GameObject.Find(name).GetComponent<TextMesh>().text?.Replace("\n", " / ");
}
