using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the final score, taken into the static newscore from Scr_Score when the screen starts.
/// </summary>
public class Scr_HiScore : MonoBehaviour
{

    /// <summary>
    /// Static, so the value survives scene loads and is shared by every instance.
    /// </summary>
    public static int newscore;

    Text text;

    // Start is called before the first frame update
    void Start()
    {
        text = GetComponent<Text>();

        GameObject score = GameObject.Find("Score");
        Scr_Score scr_score = score.GetComponent<Scr_Score>();
        newscore = (int)Scr_Score.score;
    }

    // Update is called once per frame
    void Update()
    {


            // Rewritten every frame so changes to newscore show without any notification.
            text.text = "FINAL " + (newscore);

    }
}
