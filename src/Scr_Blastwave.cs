using UnityEngine;

/// <summary>
/// Sound-and-cleanup component for a blast effect, driven externally by EndBlast.
/// </summary>
public class Scr_Blastwave : MonoBehaviour
{
    public AudioClip au_boom;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Plays the AudioSource and then destroys the object in the same call.
    /// </summary>
    public void EndBlast() {
        AudioSource au = GetComponent<AudioSource>();
        au.Play();
        Destroy(gameObject);
    }


}
