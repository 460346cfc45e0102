using UnityEngine;

/// <summary>
/// Effect object; animation events call SFX and End.
/// </summary>
public class Scr_Putin : MonoBehaviour
{

    public AudioClip au_bass;
    public AudioClip au_crash;

    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void End() {
        Destroy(gameObject);
    }

    /// <summary>
    /// Both references fetch the same AudioSource, so the second Play restarts the first.
    /// </summary>
    public void SFX() {

        AudioSource au = GetComponent<AudioSource>();
        AudioSource au2 = GetComponent<AudioSource>();
        au.Play();
        au2.Play();

    }

}
