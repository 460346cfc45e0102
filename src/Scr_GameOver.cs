/*
 * Game-over screen. It hides the cursor, and on the first action button or space it hides the
 * prompt text, plays the attached sound and returns to the title scene after 3 seconds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

using System.Collections.Generic;
using System.Collections;


public class Scr_GameOver : MonoBehaviour
{

    public Text text;

    private bool touchenabled = true;

    void Start()
    {
        Cursor.visible = false;
    }

    void Update()
    {

        // Only the first press counts: touchenabled turns off the input.
        if (touchenabled && (Input.GetButton("ActA") || Input.GetButton("ActB") || Input.GetButton("ActX") || Input.GetButton("ActY") || Input.GetButton("ActLB") || Input.GetButton("ActRB") || Input.GetKey("space")))
        {
            touchenabled = false;

            text.enabled = false;
            StartCoroutine(Begin());

            AudioSource au = GetComponent<AudioSource>();
            au.Play();

        }

    }



    /// <summary>
    /// The 3-second wait gives the sound time to play before the title scene replaces this one.
    /// </summary>
    IEnumerator Begin() {

        yield return new WaitForSeconds(3);

        SceneManager.LoadScene("S-MT_1TITLE");
    }
   
}
