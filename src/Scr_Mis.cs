/*
 * A missile that becomes visible after 5 fixed steps, shoots upward at 100 from step 35, and at
 * step 42 spawns the blast prefab and destroys itself. Touching the Floor triggers the blast
 * early.
 */
using UnityEngine;

public class Scr_Mis : MonoBehaviour
{
    public Rigidbody rigid;

    private float countdown;

    public Renderer rend;

    public GameObject blast;

    void Start()
    {
        rigid = GetComponent<Rigidbody>();

        countdown = 60f;

        rend.enabled = false;
    }

    void FixedUpdate()
    {
        countdown--;

        if (countdown <= 55)
        {
            rend.enabled = true;
        }


        if (countdown <= 25)
        {
            rigid.velocity = transform.up * 100;
        }

        // Steps 35 to 41 are spent flying upward before this fires.
        if (countdown <= 18)
        {
            Instantiate(blast, transform.position, transform.rotation);
            Destroy(gameObject);

        }

    }

    void OnCollisionEnter(Collision col)
    {

        if (col.gameObject.tag == "Floor")
        {
            Instantiate(blast, transform.position, transform.rotation);
            Destroy(gameObject);
        }

    }






}
