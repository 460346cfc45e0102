/*
 * Drives the game end to end by feeding text commands such as load, run, hold, send and place to
 * Program.Command, then reads the state of objects found by name in the scene. Each test calls
 * Program.Start first, and most do so through Stage, which also loads the play scene. Small
 * helpers read transforms, UI text, animator floats, audio and rigidbody velocity from those named
 * objects. Timings are usually checked in pairs, one run just short of a threshold and one just
 * past it, so each pair of asserts pins an edge. Tests run one at a time because they share static
 * state such as Engine.quit, Engine.scene and Scr_Score.score.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The jobs of ../shared/JOBS.md, typed into the example host as a player would.</summary>
public class Jobs
{
    /// <summary>
    /// Lines go to Program.Command in the given order, so each line sees the effects of every
    /// earlier one, and order within a call matters (a hold comes before the run that should see
    /// it).
    /// </summary>
    static void Play(params string[] lines)
    {
        foreach (string line in lines)
            Program.Command(line);
    }

    /// <summary>
    /// Returns null when no object has the name, and tests assert on that to check removal; the
    /// helpers below dereference the result, so they throw instead when the object is missing.
    /// </summary>
    static GameObject Find(string name) => GameObject.Find(name);
    static Transform Place(string name) => Find(name).transform;
    static string Text(string name) => Find(name).GetComponent<Text>().text;
    static float Float(string name, string parameter) => Find(name).GetComponent<Animator>().floats[parameter];
    static bool Playing(string name) => Find(name).GetComponent<AudioSource>().isPlaying;
    /// <summary>A sound played once as a button is held, not restarted each frame.</summary>
    static bool PlayedOnce(string name) => Find(name).GetComponent<AudioSource>().time > 0.05f;
    static Vector3 Velocity(string name) => Find(name).GetComponent<Rigidbody>().velocity;
    static string Scene => SceneManager.GetActiveScene().name;

    /// <summary>
    /// Loads the play scene after Program.Start and runs one 0.02 s step before the test's own
    /// commands.
    /// </summary>
    static void Stage()
    {
        Program.Start();
        Play("load S-MT_3DEMONEW", "run 0.02");
    }

    [Fact]
    public void Title()
    {
        Program.Start();
        // Holding space for 0.1 s is long enough for PlayedOnce's threshold to tell a single start
        // apart from a restart every step.
        Play("hold space", "run 0.1");
        Assert.Equal(1, Float("Title", "par_dream"));
        Assert.True(Playing("Title"));
        Assert.True(PlayedOnce("Title"));
        Assert.True(Find("TitleMusic").GetComponent<AudioSource>().volume < 1);
        // Quitting is checked through the static Engine.quit flag, not through a scene change.
        Play("hold escape", "run 1");
        Assert.True(Engine.quit);

        // A second Program.Start keeps the ContinueScene path apart from the quit path above.
        Program.Start();
        Play("send Title ContinueScene", "run 0.02");
        Assert.Equal("S-MT_2INTRO", Scene);
    }

    [Fact]
    public void Intro()
    {
        Program.Start();
        // Captions are checked by prefix only, and only after a Cap message is sent.
        Play("load S-MT_2INTRO", "run 0.02", "send Captions Cap1");
        Assert.StartsWith("The successor to politics", Find("Captions").GetComponent<TextMesh>().text);
        Play("send Captions Cap5");
        Assert.StartsWith("...because the image", Find("Captions").GetComponent<TextMesh>().text);

        // After the ActB press the intro renderer is off and its children are gone, yet the scene
        // holds for 3 s: at 0.1 + 2.9 it still shows the intro, and the next 0.02 s step moves on.
        Play("hold ActB", "run 0.1", "hold");
        Assert.False(Find("Intro").GetComponent<Renderer>().enabled);
        Assert.Empty(Place("Intro").Cast<Transform>());
        Assert.True(Playing("Intro"));
        Assert.True(PlayedOnce("Intro"));
        Play("run 2.9");
        Assert.Equal("S-MT_2INTRO", Scene);
        Play("run 0.02");
        Assert.Equal("S-MT_2pt5CUTSCENE1", Scene);
    }

    [Fact]
    public void Cutscenes()
    {
        Program.Start();
        // Each cutscene can be left in two ways, by a key (ActRB for the first, space for the
        // second) or by a NextScene message, and both ways must reach the same next scene.
        Play("load S-MT_2pt5CUTSCENE1", "hold ActRB", "run 0.02", "hold");
        Assert.Equal("S-MT_3DEMONEW", Scene);
        Play("load S-MT_2pt5CUTSCENE1", "send Cutscene NextScene", "run 0.02");
        Assert.Equal("S-MT_3DEMONEW", Scene);
        Play("load S-MT_3pt5CUTSCENE2", "hold space", "run 0.02", "hold");
        Assert.Equal("S-MT_4SCORE", Scene);
        Play("load S-MT_3pt5CUTSCENE2", "send Cutscene NextScene", "run 0.02");
        Assert.Equal("S-MT_4SCORE", Scene);
    }

    [Fact]
    public void StageCamera()
    {
        Stage();
        // The stage camera opens at a field of view of 100, and EvilCam must point at the player
        // within one degree.
        Assert.Equal(100, Camera.main.fieldOfView);
        Assert.True(Vector3.Angle(Place("EvilCam").forward, Place("Player").position - Place("EvilCam").position) < 1);
        ScreenOverlay overlay = Find("Main Camera").GetComponent<ScreenOverlay>();
        // The overlay stays off until the camera receives Death, which also starts its sound.
        Assert.False(overlay.enabled);
        Play("send Main Camera Death");
        Assert.True(overlay.enabled);
        Assert.True(Playing("Main Camera"));
    }

    [Fact]
    public void Driving()
    {
        Stage();
        float start = Place("Player").position.z;
        Play("run 1");
        // One second with no input moves the player 3 units along z, compared to three decimals.
        Assert.Equal(3, Place("Player").position.z - start, 3);
        // 0.2 s of a followed by 0.04 s of d leaves a yaw of 340 degrees, which is -20.
        Play("hold a", "run 0.2", "hold d", "run 0.04", "hold");
        Assert.Equal(340, Place("Player").rotation.eulerAngles.y, 3);

        // Placing the player at x = 40 sets par_pause to 1, and moving it back to the origin
        // returns it to 0.
        Play("place Player 40 0 0", "run 0.02");
        Assert.Equal(1, Float("Player", "par_pause"));
        Play("place Player 0 0 0", "run 0.02");
        Assert.Equal(0, Float("Player", "par_pause"));
        Play("hold escape", "run 0.02");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void Attacks()
    {
        Stage();
        // Each arrow key starts one attack, paired here with the animator float it raises.
        foreach ((string key, string parameter) in new[] { ("up", "par_shout"), ("right", "par_bar"), ("left", "par_surf"), ("down", "par_cart") })
        {
            // Bubbles are counted before each press because earlier attacks leave theirs in the
            // scene; each press must add exactly one.
            int bubbles = Engine.scene.Count(obj => obj.name == "Bubble");
            Play($"hold {key}", "run 0.02", "hold");
            Assert.Equal(1, Float("Player", parameter));
            Assert.Equal("Rush", Find("Player").tag);
            Assert.Equal(bubbles + 1, Engine.scene.Count(obj => obj.name == "Bubble"));
            if (key == "left")
            {
                // Only the left attack has its speed checked: 0.6 s in, the player moves at 45.
                Play("run 0.6");
                Assert.Equal(45, Velocity("Player").magnitude, 3);
            }
            if (key == "down")
            {
                // The down attack enables the player's last collider and parents Cart under the
                // player.
                Assert.True(Find("Player").GetComponents<Collider>().Last().enabled);
                Assert.Equal(Place("Player"), Place("Cart").parent);
            }
            // EndAni followed by a second press of the same key drops the float back to 0 and
            // restores the Player tag.
            Play("send Player EndAni", $"hold {key}", "run 0.02", "hold");
            Assert.Equal(0, Float("Player", parameter));
            Assert.Equal("Player", Find("Player").tag);
            // The 7.5 s wait is about as long as AttackBar stays hidden after a press (still
            // hidden at 7.46 s and shown at 7.52 s in AttackBar).
            Play("run 7.5");
        }
        // Each animation event sent to the player must leave an object with the paired name in the
        // scene.
        foreach ((string animationEvent, string prefab) in new[] { ("PrefabShout", "Shout"), ("PrefabSpicer", "Spicer"), ("Sliding", "Slide"), ("Launch", "Missile"), ("PrefabProp", "Prop") })
        {
            Play($"send Player {animationEvent}");
            Assert.NotNull(Find(prefab));
        }
    }

    /// <summary>Asserts the projectile's speed after its first step and its removal after so many.</summary>
    static void Flies(string name, float speed, int steps)
    {
        // With steps = 30, this run is step 1 and the loop covers steps 2 to 29, so the object
        // must still exist after 29 steps (0.58 s) and be gone after the 30th (0.6 s).
        Play("run 0.02");
        Assert.Equal(speed, Velocity(name).magnitude, 3);
        for (int step = 2; step < steps; step++)
            Play("run 0.02");
        Assert.NotNull(Find(name));
        Play("run 0.02");
        Assert.Null(Find(name));
    }

    [Fact]
    public void ProjectilesAndEffects()
    {
        Stage();
        Play("send Player PrefabShout");
        // Shout flies at 65 for 30 steps; Bubble, made by the up attack, flies at 60 for 25.
        Flies("Shout", 65, 30);
        Play("hold up", "run 0.02", "hold");
        Flies("Bubble", 60, 25);
        // Spicer needs a Begin message, sent one step after it spawns, before it moves at 55.
        Play("send Player PrefabSpicer", "run 0.02", "send Spicer Begin", "run 0.02");
        Assert.Equal(55, Velocity("Spicer").magnitude, 3);

        // The missile is hidden at 0.08 s, shown at 0.1 s and rising by 0.72 s; it is still there
        // at 0.84 s and gives way to Blast at 0.86 s, a mark EnemyHits depends on.
        Play("send Player Launch", "run 0.08");
        Assert.False(Find("Missile").GetComponent<Renderer>().enabled);
        Play("run 0.02");
        Assert.True(Find("Missile").GetComponent<Renderer>().enabled);
        Play("run 0.6");
        Assert.True(Velocity("Missile").y > 0);
        Play("run 0.12");
        Assert.Null(Find("Blast"));
        Play("run 0.02");
        Assert.Null(Find("Missile"));
        Assert.NotNull(Find("Blast"));
        // After EndBlast removes Blast, its sound keeps playing in a separate One shot audio
        // object, which is gone 2 s later.
        Play("send Blast EndBlast", "run 0.02");
        Assert.Null(Find("Blast"));
        Assert.True(Playing("One shot audio"));
        Play("run 2");
        Assert.Null(Find("One shot audio"));

        Play("send Putin SFX");
        Assert.True(Playing("Putin"));
        // Each of the four named objects disappears one step after it receives its own End
        // message.
        Play("send Player Sliding", "hold down", "run 7.5", "hold");
        foreach (string name in new[] { "Slide", "Spicer", "Putin", "Cart" })
        {
            Play($"send {name} End", "run 0.02");
            Assert.Null(Find(name));
        }
    }

    [Fact]
    public void AttackBar()
    {
        Stage();
        // An attack press hides AttackBar, and the bar returns between 7.46 s and 7.52 s after the
        // press.
        Play("hold up", "run 0.02", "hold");
        Assert.False(Find("AttackBar").GetComponent<Renderer>().enabled);
        Play("run 7.44");
        Assert.False(Find("AttackBar").GetComponent<Renderer>().enabled);
        Play("run 0.06");
        Assert.True(Find("AttackBar").GetComponent<Renderer>().enabled);
    }

    [Fact]
    public void EnemyHoming()
    {
        Stage();
        // With 60 units between them, the enemy closes 0.45 to 1.05 units in 1 s and turns to face
        // the player.
        Play("place Player 0 0 0", "place Enemy 0 0 60", "run 0.02");
        float start = Place("Enemy").position.z;
        Play("run 1");
        Assert.InRange(start - Place("Enemy").position.z, 0.45f, 1.05f);
        Assert.True(Vector3.Angle(Place("Enemy").forward, Place("Player").position - Place("Enemy").position) < 1);

        // Placed at (36, 0, 20), the enemy instead moves at 8 in the direction opposite its
        // transform.right.
        Play("place Player 1 0 0", "place Enemy 36 0 20", "run 0.02");
        Assert.Equal(8, Velocity("Enemy").magnitude, 3);
        Assert.True(Vector3.Angle(Velocity("Enemy"), Place("Enemy").right) > 179);
    }

    /// <summary>Places the thing on a hittable enemy, far from the player, and asserts the enemy's tag a step
    /// later; returns what the step scored.</summary>
    static float Hits(string thing, string tag)
    {
        // EndAnim is sent first; the thing and the enemy then share z = 50, while the player stays
        // 50 units away at the origin.
        Play("send Enemy EndAnim", "place Player 0 0 0", $"place {thing} 0 0 50", "place Enemy 0 0 50");
        // Scr_Score.score is a static running total, so its change across the single step is what
        // this hit scored.
        float before = Scr_Score.score;
        Play("run 0.02");
        Assert.Equal(tag, Find("Enemy").tag);
        return Scr_Score.score - before;
    }

    [Fact]
    public void EnemyHits()
    {
        Stage();
        // An enemy 12 units ahead is struck by a shout within 0.3 s: it is tagged Hit, falls, is
        // pushed back past z = 12, and the score text shows 600 with x 0.1.
        Play("place Enemy 0 0 12", "send Player PrefabShout", "run 0.3");
        Assert.Equal("Hit", Find("Enemy").tag);
        Assert.Equal(1, Float("Enemy", "par_fall"));
        Assert.Equal("600 +  x 0.1", Text("Score"));
        Assert.True(Place("Enemy").position.z > 12);
        Play("run 0.4", "send Enemy EndAnim", "run 0.02");
        Assert.Equal(0, Float("Enemy", "par_fall"));

        // While the down attack is active, a bubble hit scores 400.
        Play("hold down", "run 0.02", "hold");
        Assert.Equal(400, Hits("Bubble", "Hit"));
        // Contact with an enemy placed 2.5 units away also counts as a hit and raises the text to
        // 1800 with x 0.3.
        Play("run 1", "send Enemy EndAnim", "place Player 0 0 0", "place Enemy 0 0 2.5", "run 0.02");
        Assert.Equal("Hit", Find("Enemy").tag);
        Assert.Equal("1800 +  x 0.3", Text("Score"));
        Play("run 1");
        // With the Player itself as the thing, the enemy is still tagged Hit but the step scores
        // 0.
        Assert.Equal(0, Hits("Player", "Hit"));

        Play("run 1", "send Player PrefabShout", "run 0.02");
        // The shout's tag selects how the enemy reacts: tagged Missile it leaves the enemy's tag
        // unchanged but flings it faster than 50, and tagged Dying it leaves the tag unchanged and
        // turns off the enemy's Animator.
        Find("Shout").tag = "Missile";
        Assert.Equal(0, Hits("Shout", "Enemy"));
        Assert.True(Velocity("Enemy").magnitude > 50);
        Play("place Shout 0 0 -100", "run 0.02");
        Find("Shout").tag = "Dying";
        Assert.Equal(0, Hits("Shout", "Enemy"));
        Assert.False(Find("Enemy").GetComponent<Animator>().enabled);

        // 0.84 s plus the step inside Hits reaches the 0.86 s mark at which Blast replaces
        // Missile.
        Play("send Player Launch", "run 0.84");
        Assert.Equal(0, Hits("Blast", "Hit"));
        Play("run 2");
        // Two seconds later the enemy is at rest; moved to x = 40, it drifts at 0.2.
        Assert.Equal(0, Velocity("Enemy").magnitude, 3);
        Play("place Enemy 40 0 0", "run 0.02");
        Assert.Equal(0.2f, Velocity("Enemy").magnitude, 3);
    }

    [Fact]
    public void EnemyDeath()
    {
        Stage();
        // DeathClock takes effect on the fifth 0.02 s step: par_die is 0 at 0.08 s and 1 at 0.1 s,
        // after which the collider is off and the enemy stays put.
        Play("send Enemy DeathClock", "run 0.08");
        Assert.Equal(0, Float("Enemy", "par_die"));
        Play("run 0.02");
        Assert.Equal(1, Float("Enemy", "par_die"));
        Assert.True(Playing("Enemy"));
        Assert.False(Find("Enemy").GetComponent<Collider>().enabled);
        float stopped = Place("Enemy").position.z;
        Play("run 1");
        Assert.Equal(stopped, Place("Enemy").position.z);
    }

    [Fact]
    public void Score()
    {
        Stage();
        // A NewScore2 award stays pending as 600 with x 0.1 until about 3 s have passed: at 0.02 +
        // 2.96 s the text is unchanged, and 0.04 s later it reads 660.
        Play("send Score NewScore2", "run 0.02");
        Assert.Equal("600 +  x 0.1", Text("Score"));
        Play("run 2.96");
        Assert.Equal("600 +  x 0.1", Text("Score"));
        Play("run 0.04");
        Assert.Equal("660", Text("Score"));
        // SlowlyAdd and two more awards sent together settle at 2256 within 3.02 s.
        Play("send Score SlowlyAdd", "send Score NewScore1", "send Score NewScore3", "run 3.02");
        Assert.Equal("2256", Text("Score"));

        // Twelve BonusScore messages raise the pending multiplier to x 1.2, lift Lives from x 3 to
        // x 4 and make the timer show TIME 90.
        for (int bonus = 0; bonus < 12; bonus++)
            Play("send Score BonusScore");
        Play("run 0.02");
        Assert.Equal("50256 +  x 1.2", Text("Score"));
        Assert.Equal("x 4", Text("Lives"));
        Assert.Equal("TIME 90", Text("Timer"));
        Assert.True(Playing("Score"));
        // The extra life must still be there 3 s later.
        Play("run 3");
        Assert.Equal("x 4", Text("Lives"));
    }

    [Fact]
    public void Lives()
    {
        Stage();
        Assert.Equal("x 3", Text("Lives"));
        // Each pass ends both animations, waits 1 s with the enemy far off, then puts the enemy 1
        // unit from the player: hits 1 to 3 take Lives from x 3 down to x 0 and tag the player
        // Missile, and the fourth hit leaves the loop before those asserts.
        for (int hit = 1; hit <= 4; hit++)
        {
            Play("send Enemy EndAnim", "send Player EndAni", "place Enemy 0 0 100", "run 1", "place Player 0 0 0", "place Enemy 0 0 1", "run 0.02");
            if (hit == 4)
                break;
            Assert.Equal($"x {3 - hit}", Text("Lives"));
            Assert.Equal("Missile", Find("Player").tag);
            Assert.Equal(1, Float("Player", "par_mis"));
        }
        // The fourth hit kills the player: the tag becomes Dying, par_die is set and the camera
        // overlay turns on.
        Assert.Equal("Dying", Find("Player").tag);
        Assert.Equal(1, Float("Player", "par_die"));
        Assert.True(Find("Main Camera").GetComponent<ScreenOverlay>().enabled);
        Play("send Lives DecreaseLife", "run 0.02");
        Assert.Equal("x 0", Text("Lives"));
        // A further DecreaseLife keeps the count at x 0, and the score scene loads after EndAni.
        Play("send Player EndAni", "run 0.02");
        Assert.Equal("S-MT_4SCORE", Scene);

        Stage();
        // Sending Die straight to the player in a new stage reaches the score scene in one step.
        Play("send Player Die", "run 0.02");
        Assert.Equal("S-MT_4SCORE", Scene);
    }

    [Fact]
    public void Timer()
    {
        Stage();
        Assert.Equal("TIME 60", Text("Timer"));
        // Each Tock removes one second; the tick sound plays at 5 remaining but not at 59.
        Play("send Timer Tock", "run 0.02");
        Assert.Equal("TIME 59", Text("Timer"));
        Assert.False(Playing("Timer"));
        for (int tick = 0; tick < 54; tick++)
            Play("send Timer Tock");
        Play("run 0.02");
        Assert.Equal("TIME 5", Text("Timer"));
        Assert.True(Playing("Timer"));
        // IncreaseTime adds 30, taking the timer from 5 to 35.
        Play("send Timer IncreaseTime", "run 0.02");
        Assert.Equal("TIME 35", Text("Timer"));

        // 36 more Tocks from 35 run the clock out: the timer text changes, and 0.1 s later the
        // player wins and moves at 1.75 while the enemy dies.
        for (int tick = 0; tick < 36; tick++)
            Play("send Timer Tock");
        Play("run 0.02");
        Assert.Equal("AMERICAN HEALTH CARE ACT ©", Text("Timer"));
        Play("run 0.1");
        Assert.Equal(1, Float("Player", "par_win"));
        Assert.Equal(1.75f, Velocity("Player").magnitude, 3);
        Assert.Equal(1, Float("Enemy", "par_die"));
        // The scene holds for 0.02 + 0.1 + 4.88 = 5 s after time runs out and moves to the second
        // cutscene on the next step.
        Play("run 4.88");
        Assert.Equal("S-MT_3DEMONEW", Scene);
        Play("run 0.02");
        Assert.Equal("S-MT_3pt5CUTSCENE2", Scene);
    }

    [Fact]
    public void ItemBox()
    {
        Stage();
        // The first three drives through the box at (20, 0, 20), with the enemy sent far away,
        // each hide Cube, disable the box's collider and play its sound; Cube is still hidden at
        // 0.02 + 14.98 s and shown at 15.02 s, and the fourth drive removes ItemBox.
        for (int pickup = 1; pickup <= 4; pickup++)
        {
            // The second pickup is made during an up attack.
            if (pickup == 2)
                Play("hold up", "run 0.02", "hold");
            Play("place Enemy 0 0 -500", "place Player 20 0 20", "run 0.02");
            if (pickup == 4)
                break;
            Assert.False(Find("Cube").GetComponent<Renderer>().enabled);
            Assert.False(Find("ItemBox").GetComponent<Collider>().enabled);
            Assert.True(Playing("ItemBox"));
            Play("place Player 0 0 0", "run 14.98");
            Assert.False(Find("Cube").GetComponent<Renderer>().enabled);
            Play("run 0.02");
            Assert.True(Find("Cube").GetComponent<Renderer>().enabled);
            Assert.False(Find("ItemBox").GetComponent<Renderer>().enabled);
        }
        Assert.Null(Find("ItemBox"));
    }

    [Fact]
    public void Alert()
    {
        Stage();
        // An enemy at (-40, 0, 40) starts the alert sound, and one placed 150 units ahead stops
        // it.
        Play("place Enemy -40 0 40", "run 0.02");
        Assert.True(Playing("Alert"));
        Play("place Enemy 0 0 150", "run 0.02");
        Assert.False(Playing("Alert"));
    }

    [Fact]
    public void Goal()
    {
        Stage();
        Vector3 start = Place("Goal").position;
        // The goal moves 0.5 units in 1 s while facing the player, and a shout placed on it loads
        // Scene_MT_2.
        Play("run 1");
        Assert.Equal(0.5f, Vector3.Distance(start, Place("Goal").position), 3);
        Assert.True(Vector3.Angle(Place("Goal").forward, Place("Player").position - Place("Goal").position) < 1);
        Play("place Goal 0 0 50", "send Player PrefabShout", "run 0.02", "place Shout 0 0 50", "run 0.02");
        Assert.Equal("Scene_MT_2", Scene);
    }

    [Fact]
    public void HudAcrossScenes()
    {
        Stage();
        // In the second cutscene Lives and Timer are gone and Score is kept but hidden; the score
        // scene shows it at scale 0.4 until a mouse0 click removes it.
        Play("load S-MT_3pt5CUTSCENE2", "run 0.02");
        Assert.Null(Find("Lives"));
        Assert.Null(Find("Timer"));
        Assert.False(Find("Score").GetComponent<Text>().enabled);
        Play("load S-MT_4SCORE", "run 0.02");
        Assert.True(Find("Score").GetComponent<Text>().enabled);
        Assert.Equal(0.4f, Place("Score").localScale.x);
        Play("hold mouse0", "run 0.02", "hold");
        Assert.Null(Find("Score"));

        Stage();
        // Loading the title from the stage removes Score as well.
        Play("load S-MT_1TITLE", "run 0.02");
        Assert.Null(Find("Score"));
    }

    [Fact]
    public void ScoreScreen()
    {
        Stage();
        // Dying 3 s after a NewScore2 award carries the settled 660 into the score scene's final
        // line.
        Play("send Score NewScore2", "run 3", "send Player Die", "run 0.04");
        Assert.Equal("S-MT_4SCORE", Scene);
        Assert.Equal("FINAL 660", Text("HiScore"));
        // ActA hides GameOver and plays its sound once, and the title follows at 0.1 + 2.9 + 0.02
        // s.
        Play("hold ActA", "run 0.1", "hold");
        Assert.False(Find("GameOver").GetComponent<Text>().enabled);
        Assert.True(Playing("GameOver"));
        Assert.True(PlayedOnce("GameOver"));
        Play("run 2.9");
        Assert.Equal("S-MT_4SCORE", Scene);
        Play("run 0.02");
        Assert.Equal("S-MT_1TITLE", Scene);
    }
}
