using UnityEngine;

/// <summary>
/// Holds a public End that other objects call to remove this object.
/// </summary>
public class Scr_MisCtrll : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    void FixedUpdate()
    {
        
    }

    public void End()
    {
        Destroy(gameObject);
    }


}
