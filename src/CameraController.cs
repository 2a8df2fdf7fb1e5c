using UnityEngine;

public class CameraController : MonoBehaviour
{
    public GameObject player;

    private Vector3 offset;

    // Start is called before the first frame update
    void Start()
    {
        // Fixed once at start, so the camera keeps its placed distance and never rotates.
        offset = transform.position - player.transform.position;// the offset is calculated by subtracting the position of the player from the position of the camera
    }

    // LateUpdate is called once per frame, after Update()
    void LateUpdate()
    {
        transform.position = player.transform.position + offset;
    }
}
