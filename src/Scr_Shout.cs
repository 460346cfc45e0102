using UnityEngine;

/// <summary>
/// Projectile that flies forward for 30 physics steps and then removes itself.
/// </summary>
public class Scr_Shout : MonoBehaviour
{
    public Rigidbody rigid;

    public float countdown = 30f;

    // Start is called before the first frame update
    void Start()
    {
        rigid = GetComponent<Rigidbody>();

    }

    void FixedUpdate()
    {
        // Velocity is reapplied every step so the shot keeps a steady speed.
        rigid.velocity = transform.forward * 65;

        countdown--;

        if (countdown <= 0)
        {
            Destroy(gameObject);
        }

    }
}
