using System.Collections; // library
using System.Collections.Generic; // library
using UnityEngine; // library

public class Rotator : MonoBehaviour {

void Update () { 
    // Turns 15, 30 and 45 degrees per second on x, y and z, and stops while paused.
    transform.Rotate (new Vector3 (15, 30, 45) * Time.deltaTime); // The cubes will rotate in and orientation

}
}
