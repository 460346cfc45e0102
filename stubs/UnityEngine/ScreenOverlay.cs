// Stand-in for Unity's Standard Assets ScreenOverlay, a renderer effect: it only keeps whether it is on.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    public class ScreenOverlay : MonoBehaviour
    {
    }
}
