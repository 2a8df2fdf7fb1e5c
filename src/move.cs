/*
 * Moves the object back and forth along x between -5 and 5, reversing at each limit.
 */
using UnityEngine;

public class move : MonoBehaviour
{
    public bool moveToLeft = true;
    
    private Transform myTransform;
    
    private float speed = 2;

    private void Start()
    {
        this.myTransform = transform;
    }

    private void Update()
    {
        Move();
    }

    private void Move() {
        if (this.myTransform.position.x <= -5) { // position.x the position of the current game object
            this.moveToLeft = false;
        } else if (this.myTransform.position.x >= 5) {
            this.moveToLeft = true;
        }
        // Scaling by deltaTime keeps speed frame-rate independent; e.g. a 0.5 s frame at speed 2
        // moves 1 unit.
        this.myTransform.position += (this.moveToLeft ? Vector3.left : Vector3.right) * Time.deltaTime * speed;
    }
}
