using System.Collections;// library
using UnityEngine; // library

public class WallRotator1 : MonoBehaviour
{

    // Update is called once per frame
    void Update()
    {
        // Turns 150 degrees per second about y, so one full turn takes 2.4 seconds.
        transform.Rotate (new Vector3 (0, 150, 0)* Time.deltaTime);
        /*
        When you multiply a vector and Time.deltaTime, you get a vector that 
        you can use to move
        an object in a direction as if it were moved over one second.
        */
    }
}
