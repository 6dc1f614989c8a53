// The host: does the Unity player's part for the scripts in src/.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Host
{
    private static readonly Dictionary<string, Action> scenes = new()
    {
        ["title"] = () => new GameObject("Title").AddComponent<title>(),
        ["level1"] = Level1,
    };

    private static readonly HashSet<(Collider2D, Collider2D)> touching = new();

    /// <summary>
    /// Main loads the title scene, then treats each console line as one input command and stops at
    /// end of input.
    /// </summary>
    public static void Main()
    {
        Load("title");
        string line;
        while ((line = Console.ReadLine()) != null)
            Type(line);
    }

    /// <summary>
    /// Tile is taken out of the scene right after it is made, so it gets no Start, Update or OnGUI
    /// and is not printed. It serves only as the prefab handed to maketile.
    /// </summary>
    private static void Level1()
    {
        var board = new GameObject("Board");
        board.transform.position = new Vector3(9.5f, 9.5f, 0);
        board.AddComponent<Renderer>();
        board.AddComponent<grid>();
        var tile = new GameObject("Tile");
        tile.AddComponent<Renderer>();
        GameObject.scene.Remove(tile);
        var tiles = new GameObject("Tiles").AddComponent<maketile>();
        tiles.prefab = tile;
        tiles.rows = 3;
        tiles.columns = 4;
        var player = new GameObject("Player") { tag = "Player" };
        player.AddComponent<squre>();
        player.AddComponent<Collider2D>();
        var home = new GameObject("Home") { tag = "home" };
        home.transform.position = new Vector3(0, 3, 0);
        home.AddComponent<Collider2D>();
        var chaser = new GameObject("Chaser");
        chaser.transform.position = new Vector3(5, 5, 0);
        chaser.AddComponent<pathfinding>();
        chaser.AddComponent<Collider2D>();
    }

    public static void Load(string level)
    {
        // The request is cleared first, so a level asked for during a frame is loaded once, even
        // when the name is unknown.
        Application.levelToLoad = null;
        if (!scenes.TryGetValue(level, out var build))
        {
            Console.WriteLine("There is no level " + level);
            return;
        }
        // Pairs from the old scene are dropped with it, so the new scene starts with no remembered
        // contacts.
        GameObject.scene.Clear();
        touching.Clear();
        build();
        // A snapshot is used because Start may create objects, and adding to the scene list during
        // the loop would throw. Objects made there get no Start from this loop.
        foreach (var gameObject in GameObject.scene.ToList())
            gameObject.SendMessage("Start");
    }

    /// <summary>
    /// One frame runs in a fixed order: Update on all objects, then trigger checks, then OnGUI,
    /// then any requested level change. Loading last keeps the scene from being replaced while it
    /// is being iterated.
    /// </summary>
    public static void Frame()
    {
        var objects = GameObject.scene.ToList();
        foreach (var gameObject in objects)
            gameObject.SendMessage("Update");
        var colliders = objects.SelectMany(gameObject => gameObject.components.OfType<Collider2D>()).ToList();
        foreach (var collider in colliders)
            foreach (var other in colliders.Where(other => other != collider))
            {
                // Both orders of a pair are kept, so each side gets its own message. For example,
                // with colliders at (0,0) and (0.5,0.5), Add succeeds on the first touching frame
                // only. Once they part, the pair is removed, so a later contact fires again.
                if (!collider.IsTouching(other))
                    touching.Remove((collider, other));
                else if (touching.Add((collider, other)))
                    collider.gameObject.SendMessage("OnTriggerEnter2D", other);
            }
        // Clearing here leaves only this frame's buttons for Type to print.
        GUI.buttons.Clear();
        foreach (var gameObject in objects)
            gameObject.SendMessage("OnGUI");
        if (Application.levelToLoad != null)
            Load(Application.levelToLoad);
    }

    /// <summary>
    /// "click 400 380" sets the click and runs one frame, because it has three words. "right 3"
    /// holds right for 3 frames, and "up" runs one. An empty line runs one frame with no key.
    /// </summary>
    public static void Type(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (line.StartsWith("click"))
            Input.click = new Vector3(float.Parse(words[1]), float.Parse(words[2]), 0);
        else
            Input.key = words.FirstOrDefault();
        for (var frame = words.Length == 2 ? int.Parse(words[1]) : 1; frame > 0; frame--)
            Frame();
        // Inputs are reset so the next line starts with nothing held or clicked.
        Input.key = null;
        Input.click = null;
        foreach (var gameObject in GameObject.scene)
            Console.WriteLine($"{gameObject.name} {gameObject.transform.position} {gameObject.GetComponent<Renderer>()?.material.color}");
        foreach (var (rect, text) in GUI.buttons)
            Console.WriteLine($"button {text} at {rect.x:0.##}, {rect.y:0.##} ({rect.width} by {rect.height})");
    }
}
