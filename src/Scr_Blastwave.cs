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
    /// Plays the AudioSource's clip at the blast's position, so the sound outlives the object, then
    /// destroys the object.
    /// </summary>
    public void EndBlast() {
        AudioSource au = GetComponent<AudioSource>();
        AudioSource.PlayClipAtPoint(au.clip, transform.position, au.volume);
        Destroy(gameObject);
    }


}
