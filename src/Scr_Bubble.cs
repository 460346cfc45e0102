/*
 * Flies forward at speed 60 on every fixed step and destroys itself once countdown has dropped
 * from 25 to 0, which takes 25 steps.
 */
using UnityEngine;

public class Scr_Bubble : MonoBehaviour
{

    public Rigidbody rigid;
    public float countdown = 25f;

    // Start is called before the first frame update
    void Start()
    {
        rigid = GetComponent<Rigidbody>();

    }

    void FixedUpdate()
    {
        rigid.velocity = transform.forward * 60;

        countdown--;

        if (countdown <= 0)
        {
            Destroy(gameObject);
        }

    }

}
