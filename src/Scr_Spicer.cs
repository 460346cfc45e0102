/*
 * Stays still until Begin is called, then moves forward at 55 on every fixed step until End
 * destroys it.
 */
using UnityEngine;

public class Scr_Spicer : MonoBehaviour
{

    public Rigidbody rigid;
    bool begin;
    // Start is called before the first frame update
    void Start()
    {
        rigid = GetComponent<Rigidbody>();

    }

    void FixedUpdate()
    {

        if (begin)
        {
            rigid.velocity = transform.forward * 55;
        }

    }

    public void Begin() {
        begin = true;
    }

    public void End()
    {
        Destroy(gameObject);
    }


}
