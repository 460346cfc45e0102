/*
 * Keeps the running score and a hit multiplier in static fields, shows them on a UI Text, and
 * survives scene loads so later screens can read the final score. Each NewScore or BonusScore hit
 * adds points and 0.1 to the multiplier; the first hit opens a 3-second window, after which
 * MultiplyScore applies the multiplier. SlowlyAdd adds 20 points without touching the multiplier.
 * Update also grants one-time extra lives at score thresholds and changes the display for each
 * scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Scr_Score : MonoBehaviour
{

    public static float score;

    public Text text;

    public GameObject lives;

    public GameObject main;

    /// <summary>
    /// Each flag makes its threshold (50000, 200000, 500000, 1000000) pay out only once. The checks
    /// are independent, so a jump from 40000 to 250000 pays out two bonuses in the same frame.
    /// </summary>
    bool scorestop1;
    bool scorestop2;
    bool scorestop3;
    bool scorestop4;

    bool multiply;

    public static float multiplier;

    public Animator anim;

    public GameObject timer;

    public AudioClip au_extra;

    
    void Awake()
    {
        text = GetComponent<Text>();
        DontDestroyOnLoad(gameObject);
        // Awake resets the statics, so each new instance starts the score at zero.
        score = 0;

        multiplier = 0;
    }

    // Update is called once per frame
    void Update()
    {

        if (!multiply)
        {
            text.text = score.ToString("f0");
        }

        if (multiply)
        {
            // While a window is open, the pending multiplier is shown next to the score, for
            // example "2800 +  x 0.3".
            text.text = score.ToString("f0") + " +  x " + multiplier.ToString("f1");
        }

        if (score >= 50000 && !scorestop1)
        {
            // Each bonus goes to two counters: IncreaseLife on the lives object and LifeBack on
            // the main object.
            lives.SendMessage("IncreaseLife");
            main.SendMessage("LifeBack");
            scorestop1 = true;

            AudioSource au = GetComponent<AudioSource>();
            au.Play();

            timer.SendMessage("IncreaseTime");

        }

        if (score >= 200000 && !scorestop2)
        {
            lives.SendMessage("IncreaseLife");
            main.SendMessage("LifeBack");
            scorestop2 = true;

            AudioSource au = GetComponent<AudioSource>();
            au.Play();

            timer.SendMessage("IncreaseTime");

        }

        if (score >= 500000 && !scorestop3)
        {
            lives.SendMessage("IncreaseLife");
            main.SendMessage("LifeBack");
            scorestop3 = true;

            AudioSource au = GetComponent<AudioSource>();
            au.Play();

            timer.SendMessage("IncreaseTime");

        }

        if (score >= 1000000 && !scorestop4)
        {
            lives.SendMessage("IncreaseLife");
            main.SendMessage("LifeBack");
            scorestop4 = true;

            AudioSource au = GetComponent<AudioSource>();
            au.Play();

            timer.SendMessage("IncreaseTime");

        }

        Scene theScene = SceneManager.GetActiveScene();

        string sceneName = theScene.name;

        switch (sceneName)
        {

            case "S-MT_3pt5CUTSCENE2":

                text.enabled = false;

                break;

            case "S-MT_4SCORE":

                text.enabled = true;
                anim.enabled = false;

                transform.localScale = new Vector3(0.4f, 0.4f, 0.4f);

                // On the score screen the text is shown at 0.4 scale; a left click destroys it,
                // and reaching the title scene destroys it as well.
                if (Input.GetMouseButton(0))
                {
                    Destroy(gameObject);
                }

                break;

            case "S-MT_1TITLE":
                Destroy(gameObject);
                break;
        }


    }

    public void SlowlyAdd() {
        score = score + 20;
    }


    void NewScore1() {
        score = score + 400;
        multiplier = multiplier + 0.1f;

        if (!multiply) {
            multiply = true;
            StartCoroutine(TheMult());
        }
    }

    void NewScore2()
    {
        score = score + 600;
        multiplier = multiplier + 0.1f;

        if (!multiply)
        {
            multiply = true;
            StartCoroutine(TheMult());
        }
    }

    void NewScore3() {
        score = score + 800;
        multiplier = multiplier + 0.1f;

        if (!multiply)
        {
            multiply = true;
            StartCoroutine(TheMult());
        }
    }

    void BonusScore() {
        score = score + 4000;
        multiplier = multiplier + 0.1f;

        if (!multiply)
        {
            multiply = true;
            StartCoroutine(TheMult());
        }
    }

    void MultiplyScore() {
        // The multiplier applies to the whole score, not just the points earned in the window.
        // Starting from 1000, three NewScore2 hits make 2800 with a multiplier of 0.3, and this
        // line adds 840 for a total of 3640.
        score = score + (score * multiplier);
        multiplier = 0;
        multiply = false;


    }


    /// <summary>
    /// Only one window runs at a time, because multiply is set when the window starts and cleared
    /// only by MultiplyScore; hits during the window just raise the multiplier.
    /// </summary>
    IEnumerator TheMult() {


        yield return new WaitForSeconds(3);

        MultiplyScore();

    }

}
