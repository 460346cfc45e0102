/*
 * Loads the S-MT_4SCORE scene as soon as any action button or space is held, which skips the
 * cutscene; NextScene loads the same scene when called from elsewhere.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Scr_CUTSCENE2CAM : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {

        if (Input.GetButton("ActA") || Input.GetButton("ActB") || Input.GetButton("ActX") || Input.GetButton("ActY") || Input.GetButton("ActLB") || Input.GetButton("ActRB") || Input.GetKey("space"))
        {
            SceneManager.LoadScene("S-MT_4SCORE");

        }


    }

    public void NextScene()
    {
        SceneManager.LoadScene("S-MT_4SCORE");
    }
}
