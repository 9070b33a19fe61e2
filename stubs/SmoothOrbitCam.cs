// Replaces the SmoothOrbitCam orbit-camera script (outside code), with the DROINGMODE lock that the
// app added: a finger dragged over the screen turns the camera around its target by changing its
// angles, except while drawing.
using UnityEngine;

public class SmoothOrbitCam : MonoBehaviour
{
    public bool DROINGMODE;
    public float xDeg, yDeg;
    public float speed = 0.2f;

    void Update()
    {
        if (DROINGMODE || Input.touchCount != 1 || Input.GetTouch(0).phase != TouchPhase.Moved)
            return;
        xDeg += Input.GetTouch(0).deltaPosition.x * speed;
        yDeg -= Input.GetTouch(0).deltaPosition.y * speed;
    }
}
