/*
 * Shows the lives count as "x 3" on a UI Text and keeps the object across scene loads. lives is
 * static and is changed through the DecreaseLife and IncreaseLife messages. The object destroys
 * itself on the second cutscene and on the score scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Scr_Lives : MonoBehaviour
{
    public static int lives;

    public Text text;

    void Awake()
    {
        
        text = GetComponent<Text>();
        DontDestroyOnLoad(gameObject);

        lives = 3;
    }

    // Update is called once per frame
    void Update()
    {

        // Keeps the display from going negative: a count of -1 is shown as 0.
        if (lives <= -1)
        {
            lives = 0;
        }

        text.text = ("x " + lives);

        Scene theScene = SceneManager.GetActiveScene();

        string sceneName = theScene.name;

        switch (sceneName)
        {

            case "S-MT_3pt5CUTSCENE2":
                Destroy(gameObject);
                break;

            case "S-MT_4SCORE":
                Destroy(gameObject);
                break;
        }

    }

    void DecreaseLife()
    {
        lives--;
    }

    void IncreaseLife()
    {
        lives++;
    }



}
