/*
 * Moves toward the player at movespeed units per second and keeps facing it. When a Fire-tagged
 * trigger touches it, Scene_MT_2 is loaded.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Scr_Goal : MonoBehaviour
{
    public Rigidbody rigid;

    public Transform player;

    public float movespeed = 0.5f;

    // Start is called before the first frame update
    void Start()
    {
        rigid = GetComponent<Rigidbody>();

    }

    void FixedUpdate()
    {

        float movestep = movespeed * Time.deltaTime;
        transform.position = Vector3.MoveTowards(transform.position, player.position, movestep);

        transform.LookAt(player);

    }

    
        void OnTriggerEnter(Collider col)
    {

        if (col.gameObject.tag == "Fire")
        {
            SceneManager.LoadScene("Scene_MT_2");
        }


    }



}
