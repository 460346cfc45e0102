using UnityEngine;

/// <summary>
/// Keeps this object's rotation aimed at the player every physics step.
/// </summary>
public class Scr_EvilCam : MonoBehaviour
{
    public Transform player;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    void FixedUpdate()
    {
        transform.LookAt(player);

    }
}
