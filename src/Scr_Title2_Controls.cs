/*
 * On the first press of any listed button or space, this hides the renderer, destroys the object's
 * children and plays a sound, then loads the next scene three seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Scr_Title2_Controls : MonoBehaviour {

    private bool touchenabled = true;

    public Renderer rend;

    private void Start() {
        Cursor.visible = false;
    }

    private void Update() {

        // Only the first press counts: touchenabled turns off the input.
        if(touchenabled && (Input.GetButton("ActA") || Input.GetButton("ActB") || Input.GetButton("ActX") || Input.GetButton("ActY") || Input.GetButton("ActLB") || Input.GetButton("ActRB") || Input.GetKey("space"))) {
            touchenabled = false;
            rend.enabled = false;

            // The children are collected first and then destroyed in a second pass.
            List<GameObject> children = new List<GameObject>();
            foreach(Transform child in transform) {
                children.Add(child.gameObject);
            }

            children.ForEach(child => Destroy(child));

            StartCoroutine(Begin());

            AudioSource audio = GetComponent<AudioSource>();
            audio.Play();
        }
    }

    /// <summary>
    /// Runs once, from the first press; the three-second wait comes before LoadScene replaces the
    /// scene.
    /// </summary>
    IEnumerator Begin() {
        yield return new WaitForSeconds(3f);
        SceneManager.LoadScene("S-MT_2pt5CUTSCENE1");
    }


}
