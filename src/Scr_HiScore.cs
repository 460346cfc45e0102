using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the final score from the static newscore, which other code is expected to set.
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
    }

    // Update is called once per frame
    void Update()
    {


            // Rewritten every frame so changes to newscore show without any notification.
            text.text = "FINAL " + (newscore);

    }
}
