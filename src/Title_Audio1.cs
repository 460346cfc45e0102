/*
 * After any listed button or space is pressed, the audio volume fades each frame; escape quits.
 */
using UnityEngine;

public class Title_Audio1 : MonoBehaviour {

    private bool audctrl;

    private void Start() {
        Cursor.visible = false;
    }

    private void Update() {
        if(audctrl) {
            AudioSource audio = GetComponent<AudioSource>();
            // The volume drops by one unit per second, so from 1 it reaches zero after about a
            // second.
            audio.volume -= 1f * Time.deltaTime;
        }

        if(Input.GetButton("ActA") || Input.GetButton("ActB") || Input.GetButton("ActX") || Input.GetButton("ActY") || Input.GetButton("ActLB") || Input.GetButton("ActRB") || Input.GetKey("space")) {
            audctrl = true;
        }

        if(Input.GetKey("escape")) {
            Application.Quit();
        }
    }
}
