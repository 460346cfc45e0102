/*
 * Keeps the ScreenOverlay image effect off from the start. When Death is called, it plays the
 * attached sound and switches the overlay on.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;

public class Scr_Overlay : MonoBehaviour
{

    // Start is called before the first frame update
    void Start()
    {

        ScreenOverlay screenOverlay = GetComponent<ScreenOverlay>();
        screenOverlay.enabled = false;

    }


    public void Death() {
        AudioSource au = GetComponent<AudioSource>();
        au.Play();
        ScreenOverlay screenOverlay = GetComponent<ScreenOverlay>();
        screenOverlay.enabled = true;

    }

}
