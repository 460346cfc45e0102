using UnityEngine;
using UnityEngine.SceneManagement;

public class Scr_Title_Controls : MonoBehaviour {

    private bool touchenabled = true;

    public Animator anim;
    private float par_dream;

    private void Start() {
        par_dream = 0f;
        Cursor.visible = false;
    }

    private void Update() {

        anim.SetFloat("par_dream", par_dream);

        // The first press of any listed button sets par_dream to 1 for the animator and plays the
        // sound once: touchenabled turns off the input.
        if(touchenabled && (Input.GetButton("ActA") || Input.GetButton("ActB") || Input.GetButton("ActX") || Input.GetButton("ActY") || Input.GetButton("ActLB") || Input.GetButton("ActRB") || Input.GetKey("space"))) {
            touchenabled = false;
            par_dream = 1f;
            AudioSource audio = GetComponent<AudioSource>();
            audio.Play();
        }
    }

    public void ContinueScene() {
        SceneManager.LoadScene("S-MT_2INTRO");
    }

}
