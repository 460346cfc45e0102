// The example host: it does Unity's part for the game's scripts. It builds each scene that the code
// loads, with its objects wired as the inspector would, runs the frames and reads typed commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

public static class Program
{
    /// <summary>
    /// Builds the title scene, then runs one command per console line until a script calls
    /// Application.Quit or input ends, when ReadLine gives null.
    /// </summary>
    public static void Main()
    {
        Start();
        string line;
        // The quit test comes first, so once a "run" has quit the game no further line is read.
        while (!Engine.quit && (line = Console.ReadLine()) != null)
            Command(line);
    }

    /// <summary>Starts the game afresh in its first scene.</summary>
    public static void Start()
    {
        // Engine.Start loads through buildScene, so the delegate must be set first or the scene
        // would load with no objects.
        Engine.buildScene = Build;
        Engine.Start("S-MT_1TITLE");
    }

    /// <summary>
    /// Object and scene names may hold spaces, as in "Main Camera", so the name is the middle words
    /// rejoined and any arguments are the last words.
    /// </summary>
    public static void Command(string line)
    {
        // RemoveEmptyEntries turns a blank or all-space line into an empty array, whose
        // FirstOrDefault is null and does nothing.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        try
        {
            switch (words.FirstOrDefault())
            {
                case null:
                    break;
                case "hold":
                    // "hold" replaces the whole set rather than adding to it: "hold mouse0 Fire1"
                    // presses both, and "hold" alone releases everything.
                    Input.held.Clear();
                    Input.held.UnionWith(words.Skip(1));
                    break;
                case "run":
                    // Seconds become a rounded count of 0.02 s frames, so "run 1" gives 50 frames;
                    // the loop stops early once a script quits.
                    for (int frame = (int)Math.Round(Number(words[1]) / Time.deltaTime); frame > 0 && !Engine.quit; frame--)
                        Engine.Frame();
                    if (Engine.quit)
                        Console.WriteLine("quit");
                    break;
                case "send":
                    // "send Main Camera Fire" sends Fire to "Main Camera"; a bare "send" makes the
                    // range start past its end, which throws ArgumentOutOfRangeException and is
                    // reported below.
                    Find(words[1..^1])?.SendMessage(words[^1]);
                    break;
                case "place":
                    // The last three words are x, y and z, as in "place Player 0 0 10"; a word
                    // that is not a number throws FormatException.
                    GameObject placed = Find(words[1..^3]);
                    if (placed != null)
                        placed.transform.position = new Vector3(Number(words[^3]), Number(words[^2]), Number(words[^1]));
                    break;
                case "load":
                    // Loads at once, unlike SceneManager.LoadScene, which waits for the end of the
                    // frame.
                    Engine.Load(string.Join(' ', words.Skip(1)));
                    break;
                case "show":
                    Console.WriteLine($"active scene {SceneManager.GetActiveScene().name}");
                    // Only root objects start a listing; Show descends into children, so each
                    // object prints once.
                    foreach (GameObject obj in Engine.scene.Where(obj => obj.transform.parent == null))
                        Show(obj, "");
                    break;
                default:
                    Console.WriteLine($"unknown command: {line}");
                    break;
            }
        }
        catch (Exception error) when (error is FormatException || error is IndexOutOfRangeException || error is ArgumentOutOfRangeException)
        {
            // Only these three kinds of malformed input are reported here; any other exception is
            // not caught in this method.
            Console.WriteLine($"cannot read: {line}");
        }
    }

    /// <summary>
    /// The invariant culture makes "0.5" parse the same on every system locale.
    /// </summary>
    static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

    /// <summary>
    /// Takes the first scene object with exactly the joined name, printing a note and returning
    /// null when none matches.
    /// </summary>
    static GameObject Find(string[] words)
    {
        string name = string.Join(' ', words);
        GameObject obj = GameObject.Find(name);
        if (obj == null)
            Console.WriteLine($"no object {name}");
        return obj;
    }

    /// <summary>
    /// Prints one line per object: name, tag, position and Euler angles, then each known component,
    /// then its children indented two more spaces.
    /// </summary>
    static void Show(GameObject obj, string indent)
    {
        var parts = new List<string> { $"{indent}{obj.name} [{obj.tag}] at {obj.transform.position} facing {obj.transform.rotation.eulerAngles}" };
        // Only the x scale is checked, so a scale of (1, 2, 1) is not shown.
        if (obj.transform.localScale.x != 1)
            parts.Add(FormattableString.Invariant($"scale {obj.transform.localScale.x}"));
        // Components print in the order they were added; Transform, scripts and any type not
        // listed give null.
        foreach (Component part in obj.GetComponents<Component>())
            parts.Add(part switch
            {
                Text text => $"text{Off(text.enabled)} \"{text.text}\"",
                TextMesh mesh => $"text \"{mesh.text.Replace("\n", "\\n")}\"",
                Renderer renderer => "renderer" + Off(renderer.enabled),
                Collider collider => (collider.isTrigger ? "trigger" : "collider") + Off(collider.enabled),
                Animator animator => "animator" + Off(animator.enabled) + string.Concat(animator.floats.Select(entry => FormattableString.Invariant($" {entry.Key}={entry.Value}"))),
                AudioSource sound => FormattableString.Invariant($"sound {(sound.isPlaying ? FormattableString.Invariant($"playing at {sound.time:0.00} s") : "stopped")} volume {sound.volume:0.00}"),
                Camera camera => FormattableString.Invariant($"fov {camera.fieldOfView}"),
                ScreenOverlay overlay => "overlay" + Off(overlay.enabled),
                _ => null,
            });
        // The nulls from unlisted components are dropped here.
        Console.WriteLine(string.Join(", ", parts.Where(part => part != null)));
        // Enumerating the transform yields its children.
        foreach (Transform child in obj.transform)
            Show(child.gameObject, indent + "  ");
    }

    /// <summary>
    /// A disabled part gets " off", as in "renderer off"; an enabled one gets nothing.
    /// </summary>
    static string Off(bool enabled) => enabled ? "" : " off";

    /// <summary>
    /// The GameObject constructor adds the object to the scene, so everything made here is live at
    /// once.
    /// </summary>
    static GameObject Make(string name, string tag = "Untagged", float x = 0, float y = 0, float z = 0) =>
        new GameObject(name) { tag = tag, transform = { position = new Vector3(x, y, z) } };

    /// <summary>
    /// A trigger collider makes contacts send OnTrigger messages instead of OnCollision ones.
    /// </summary>
    static Collider Sphere(GameObject obj, float radius, bool trigger = false)
    {
        Collider collider = obj.AddComponent<Collider>();
        collider.radius = radius;
        collider.isTrigger = trigger;
        return collider;
    }

    /// <summary>A prefab: kept out of the scene until Instantiate clones it.</summary>
    static GameObject Prefab(string name, string tag = "Untagged")
    {
        // Out of the scene, the prefab gets no frames, physics or Find; its Instantiate clones
        // join the scene.
        GameObject obj = Make(name, tag);
        Engine.scene.Remove(obj);
        return obj;
    }

    /// <summary>A prefab that flies: Rigidbody and trigger Collider.</summary>
    static GameObject Flying(string name, string tag)
    {
        // Every flying prefab gets a trigger of radius 1.
        GameObject obj = Prefab(name, tag);
        obj.AddComponent<Rigidbody>();
        Sphere(obj, 1, true);
        return obj;
    }

    /// <summary>Builds the objects of a scene that the code loads.</summary>
    static void Build(string scene)
    {
        // Prints every load, including those the scripts ask for.
        Console.WriteLine($"scene {scene}");
        // A name not listed builds nothing, leaving only the objects kept across loads.
        switch (scene)
        {
            case "S-MT_1TITLE":
                GameObject title = Make("Title");
                title.AddComponent<AudioSource>();
                // Adding and assigning in one statement wires the field as the inspector would.
                title.AddComponent<Scr_Title_Controls>().anim = title.AddComponent<Animator>();
                GameObject music = Make("TitleMusic");
                music.AddComponent<AudioSource>();
                music.AddComponent<Title_Audio1>();
                break;
            case "S-MT_2INTRO":
                GameObject captions = Make("Captions");
                captions.AddComponent<TextMesh>();
                captions.AddComponent<Scr_CaptionsIntro>();
                GameObject intro = Make("Intro");
                intro.AddComponent<AudioSource>();
                // Picture and Prompt become children of Intro, so they move with it and are
                // removed with it.
                intro.AddComponent<Scr_Title2_Controls>().rend = intro.AddComponent<Renderer>();
                Make("Picture").transform.parent = intro.transform;
                Make("Prompt").transform.parent = intro.transform;
                break;
            case "S-MT_2pt5CUTSCENE1":
                // Each cutscene is a single object carrying its script.
                Make("Cutscene").AddComponent<Scr_CUTSCENE1CAM>();
                break;
            case "S-MT_3pt5CUTSCENE2":
                Make("Cutscene").AddComponent<Scr_CUTSCENE2CAM>();
                break;
            case "S-MT_3DEMONEW":
                BuildStage();
                break;
            case "S-MT_4SCORE":
                GameObject hiScore = Make("HiScore");
                hiScore.AddComponent<Text>();
                hiScore.AddComponent<Scr_HiScore>();
                GameObject gameOver = Make("GameOver");
                gameOver.AddComponent<AudioSource>();
                gameOver.AddComponent<Scr_GameOver>().text = gameOver.AddComponent<Text>();
                break;
        }
    }

    /// <summary>
    /// Objects join the scene in creation order, which sets the order in which scripts get their
    /// messages and collider pairs are tested.
    /// </summary>
    static void BuildStage()
    {
        // The MainCamera tag is what lets Camera.main find this object.
        GameObject camera = Make("Main Camera", "MainCamera", 0, 5, -10);
        camera.AddComponent<Camera>();
        camera.AddComponent<ScreenOverlay>();
        camera.AddComponent<AudioSource>();
        camera.AddComponent<Scr_Camera>();
        camera.AddComponent<Scr_Overlay>();

        GameObject player = Make("Player", "Player");
        player.AddComponent<Rigidbody>();
        // The player carries a solid sphere of radius 1 and a trigger of radius 2; pairs on the
        // same object are never tested, so the two never touch each other.
        Sphere(player, 1);
        var driver = player.AddComponent<Scr_RotateMouse>();
        driver.colzcart = Sphere(player, 2, true);
        driver.anim = player.AddComponent<Animator>();
        player.AddComponent<AudioSource>();
        driver.camera = camera;

        // The enemy starts 150 units along z.
        GameObject enemy = Make("Enemy", "Enemy", 0, 0, 150);
        // With drag 10, each step multiplies velocity by 1 - 10 * 0.02 = 0.8.
        enemy.AddComponent<Rigidbody>().drag = 10;
        var homing = enemy.AddComponent<Scr_MovetoEnemy2>();
        homing.col = Sphere(enemy, 1);
        homing.rend = enemy.AddComponent<Renderer>();
        homing.anim2 = enemy.AddComponent<Animator>();
        enemy.AddComponent<AudioSource>();
        homing.player = player.transform;

        GameObject score = Make("Score");
        score.AddComponent<Text>();
        var scoring = score.AddComponent<Scr_Score>();
        scoring.anim = score.AddComponent<Animator>();
        score.AddComponent<AudioSource>();
        scoring.main = player;
        homing.score = score;

        GameObject lives = Make("Lives");
        lives.AddComponent<Text>();
        lives.AddComponent<Scr_Lives>();
        // The chained assignment gives both scripts the same Lives object.
        scoring.lives = driver.lives = lives;

        GameObject timer = Make("Timer");
        timer.AddComponent<Text>();
        timer.AddComponent<AudioSource>();
        var clock = timer.AddComponent<Scr_Timer>();
        clock.player = player;
        clock.enemyparent = enemy;
        scoring.timer = timer;

        GameObject attackBar = Make("AttackBar");
        attackBar.AddComponent<Scr_AttackBar>().rend = attackBar.AddComponent<Renderer>();
        driver.attackbar = attackBar;

        GameObject itemBox = Make("ItemBox", "Untagged", 20, 0, 20);
        var box = itemBox.AddComponent<Scr_ItemBoxMove>();
        box.cubecol = Sphere(itemBox, 1);
        box.cuberend = itemBox.AddComponent<Renderer>();
        itemBox.AddComponent<AudioSource>();
        // Setting a parent does not move a transform, so the cube is created at the box's position
        // before being attached.
        GameObject cube = Make("Cube", "Untagged", 20, 0, 20);
        cube.AddComponent<Renderer>();
        // As a child, the cube moves with the item box and is destroyed with it.
        cube.transform.parent = itemBox.transform;

        GameObject alert = Make("Alert", "Untagged", -40, 0, 40);
        // A trigger of radius 10 reports when anything comes within 10 units plus that thing's
        // radius.
        Sphere(alert, 10, true);
        alert.AddComponent<AudioSource>();
        alert.AddComponent<Scr_Alert>();

        Make("EvilCam", "Untagged", 0, 10, -20).AddComponent<Scr_EvilCam>().player = player.transform;

        GameObject goal = Make("Goal", "Untagged", 0, 0, -30);
        goal.AddComponent<Rigidbody>();
        Sphere(goal, 1, true);
        // A Rigidbody without velocity never moves, but the goal still gets trigger messages.
        goal.AddComponent<Scr_Goal>().player = player.transform;

        GameObject putin = Make("Putin");
        putin.AddComponent<AudioSource>();
        putin.AddComponent<Scr_Putin>();

        // The barrier has no script; only objects with scripts receive messages about it.
        Sphere(Make("Barrier", "Barrier", 40, 0, 0), 2);

        // Each prefab is stored on the player script for Instantiate; Bubble is tagged Shockwave,
        // and Shout and Spicer are tagged Fire.
        driver.soundfire = Flying("Bubble", "Shockwave");
        driver.soundfire.AddComponent<Scr_Bubble>();
        driver.shout = Flying("Shout", "Fire");
        driver.shout.AddComponent<Scr_Shout>();
        driver.spice = Flying("Spicer", "Fire");
        driver.spice.AddComponent<Scr_Spicer>();

        GameObject blast = Prefab("Blast", "Blast");
        // Blast's clip is the only one given a length; the stub's PlayClipAtPoint keeps its
        // one-shot object for that many seconds.
        blast.AddComponent<AudioSource>().clip = new AudioClip { length = 2 };
        Sphere(blast, 5, true);
        blast.AddComponent<Scr_Blastwave>();
        driver.mis = Prefab("Missile");
        driver.mis.AddComponent<Rigidbody>();
        Sphere(driver.mis, 1);
        var missile = driver.mis.AddComponent<Scr_Mis>();
        missile.rend = driver.mis.AddComponent<Renderer>();
        // Blast sits outside the missile's hierarchy, so a cloned missile still refers to the
        // Blast prefab itself.
        missile.blast = blast;

        driver.slide = Prefab("Slide");
        Sphere(driver.slide, 1, true);
        driver.slide.AddComponent<Scr_Slide>();
        driver.prop = Prefab("Prop");
        Sphere(driver.prop, 1);
        driver.prop.AddComponent<Scr_Prop1>();
        driver.cart = Prefab("Cart");
        driver.cart.AddComponent<Renderer>();
        driver.cart.AddComponent<Scr_MisCtrll>();
    }
}
