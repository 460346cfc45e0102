/*
 * Shows an intro quotation one part at a time on the attached TextMesh. Cap1 to Cap5 each replace
 * the whole text with the next part, so they must be called in order to read correctly. Nothing in
 * this class calls them.
 */
using UnityEngine;

public class Scr_CaptionsIntro : MonoBehaviour
{
    void Awake()
    {
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// The \n breaks inside each string split the caption into several short lines.
    /// </summary>
    public void Cap1() {
        TextMesh caption = GetComponent<TextMesh>();
        caption.text = "The successor to politics " +
            "\n will be propaganda...";


    }

    public void Cap2() {
        TextMesh caption = GetComponent<TextMesh>();
        caption.text = "...not in the sense " +
            "\n of a message " +
            "\n or ideology, but " +
            "\n the impact of the " +
            "\n whole technology " +
            "\n of the times.";

    }

    public void Cap3() {
        TextMesh caption = GetComponent<TextMesh>();
        caption.text = "So politics will " +
            "\n eventually be " +
            "\n replaced by imagery.";

    }

    public void Cap4() {
        TextMesh caption = GetComponent<TextMesh>();
        caption.text = "The politician will " +
            "\n be only too " +
            "\n happy to abdicate " +
            "\n in favour of " +
            "\n his image";

    }

    public void Cap5() {
        TextMesh caption = GetComponent<TextMesh>();
        caption.text = "...because the image " +
            "\n will be so much " +
            "\n more powerful than " +
            "\n he could ever be.";

    }


}
