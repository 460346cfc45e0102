using UnityEngine;

/// <summary>
/// Sets the main camera's field of view once at startup.
/// </summary>
public class Scr_Camera : MonoBehaviour
{
    public float fov = 100;

    // Start is called before the first frame update
    void Start()
    {
        // Affects whatever camera is tagged MainCamera, not necessarily this object's camera.
        Camera.main.fieldOfView = fov;
    }

}
