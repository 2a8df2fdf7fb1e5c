/*
 * Spins the object about its vertical axis at 200 degrees per second.
 */
using System.Collections;// library
using UnityEngine;

public class WallRotator2 : MonoBehaviour
{
    void Update()
    {
        transform.Rotate (new Vector3 (0, 200, 0) * Time.deltaTime);
    }
}
