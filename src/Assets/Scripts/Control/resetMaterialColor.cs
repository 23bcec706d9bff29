/*
 * Sets this renderer's material color to opaque white once, at start.
 */
using UnityEngine;

public class resetMaterialColor : MonoBehaviour
{

    void Start()
    {
        GetComponent<Renderer>().material.color = new Color(1, 1, 1, 1);
    }
}
