/*
 * Removes its own object when End is called.
 */
using UnityEngine;

public class Scr_Slide : MonoBehaviour
{
    public void End()
    {
        Destroy(gameObject);
    }


}
