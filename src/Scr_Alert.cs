/*
 * Plays the attached AudioSource while an Enemy-tagged collider enters this trigger and pauses it
 * when one leaves, so the next entry resumes the sound rather than restarting it.
 */
using UnityEngine;

public class Scr_Alert : MonoBehaviour
{
    public AudioClip au_alert;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    void OnTriggerEnter(Collider col2) {
        if (col2.gameObject.tag == "Enemy") {
            AudioSource au = GetComponent<AudioSource>();
            au.Play();

        }     
    }

    void OnTriggerExit(Collider col2) {
        if (col2.gameObject.tag == "Enemy") {
            AudioSource au = GetComponent<AudioSource>();
            au.Pause();

        } 
    }
}
