using UnityEngine;

/// <summary>
/// Attack bar: the player sends Fired on each attack and Reload when the shared cooldown ends; the
/// bar shows empty between the two.
/// </summary>
public class Scr_AttackBar : MonoBehaviour
{
    public Renderer rend;

    public void Fired()
    {
        rend.enabled = false;
    }

    public void Reload()
    {
        rend.enabled = true;
    }
}
