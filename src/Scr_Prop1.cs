/*
 * Holds a public end flag; its two collision handlers do nothing.
 */
using UnityEngine;


public class Scr_Prop1 : MonoBehaviour
{

    public bool end = true;


    void OnCollisionEnter(Collision col)
    {

    }

    void OnCollisionExit(Collision col)
    {

    }


}
