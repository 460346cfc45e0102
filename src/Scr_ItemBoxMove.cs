/*
 * A pickup box that an object tagged Player or Rush can collect. Collecting it hides its collider
 * and every renderer and plays its sound, and the Reset coroutine brings it back 15 seconds later.
 * cancollect blocks repeat pickups while the box is hidden, and canplay limits the sound to once
 * per appearance. usagecount limits how many times the box can be taken.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Scr_ItemBoxMove : MonoBehaviour
{

    public Collider cubecol;
    public Renderer cuberend;

    bool cancollect;
    bool canplay;

    public AudioClip au_get;

    private float usagecount = 3;


    // Start is called before the first frame update
    void Start()
    {
        cubecol.enabled = true;
        cuberend.enabled = false;

        cancollect = true;
        canplay = true;
    }


    // Update is called once per frame
    void Update()
    {

        // usagecount starts at 3 and drops once per pickup. The fourth pickup takes it to -1, and
        // the box is destroyed on the next frame.
        if(usagecount <= -1)
        {
            Destroy(gameObject);
        }

    }

    void OnCollisionEnter(Collision col)
    {

        if (col.gameObject.tag == "Player" && cancollect)
        {
            cubecol.enabled = false;
            cuberend.enabled = false;
            cancollect = false;

            // GetComponentsInChildren also returns renderers on this object itself, so the whole
            // box vanishes, not just its children.
            foreach(Renderer part in gameObject.GetComponentsInChildren<Renderer>())
            {
                part.enabled = false;
            }

            StartCoroutine(Reset());

            usagecount--;

            if (canplay)
            {
               

                AudioSource au = GetComponent<AudioSource>();
                au.Play();
                canplay = false;

            }
        }

        if (col.gameObject.tag == "Rush" && cancollect)
        {

            cubecol.enabled = false;
            cuberend.enabled = false;
            cancollect = false;

            foreach (Renderer part in gameObject.GetComponentsInChildren<Renderer>())
            {
                part.enabled = false;
            }

            StartCoroutine(Reset());

            usagecount--;

            if (canplay)
            {


                AudioSource au = GetComponent<AudioSource>();
                au.Play();
                canplay = false;

            }
        }

    }

    IEnumerator Reset()
    {

        yield return new WaitForSeconds(15);

        cubecol.enabled = true;
        cancollect = true;
        canplay = true;

        foreach (Renderer part in gameObject.GetComponentsInChildren<Renderer>())
        {
            part.enabled = true;
        }
        // The loop above re-enables cuberend if it is among those renderers, so it is switched off
        // again to keep it hidden as it was at Start.
        cuberend.enabled = false;

    }
}
