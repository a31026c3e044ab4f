using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class N_SahinAnimation : MonoBehaviour
{
    public float transformSpeed;
    public float gyroPower;

    public float HControlSensitivity;

    public float rotateX;
    public float rotateY;
    public float rotateZ;

    public float speedX;
    public float speedY;
    public float speedZ;

    bool Left;
    bool Right;
    bool Up;
    bool Down;
    // Start is called before the first frame update
    void Start()
    {
        rotateX = 0;
        rotateY = 90;
        rotateZ = 0;
    }

    // Update is called once per frame
    void Update()
    {
        Left = false;
        Right = false;
        Up = false;
        Down = false;
        if (CrossPlatformInputManager.GetButton("Gas"))
        {
            Up = true;
        }
        if (CrossPlatformInputManager.GetButton("Brake"))
        {
            Down = true;
        }
        // Axis runs from -1 to 1; any nonzero input is snapped to full left or right below.
        HControlSensitivity = CrossPlatformInputManager.GetAxis("Horizontal");

        if (HControlSensitivity < 0)
        {
            Left = true;
        }
        if (HControlSensitivity > 0)
        {
            Right = true;
        }

        if (Left)
            HControlSensitivity = -1f;
        if (Right)
            HControlSensitivity = 1f;

        if (Left || Right)
        {
            // Sets a small yaw and roll toward the steering side; the else branch levels both.
            rotateY = 3 * HControlSensitivity;
            rotateZ = 7 * (HControlSensitivity);
        }
        else
        {
            rotateY = 0;
            rotateZ = 0;
        }

        // Gas or brake sets the pitch, and Down wins when both buttons are held.
        if (Down|| Up)
        {
            if (Up)
            {
                rotateX = -1.5f;
            }
            if (Down)
            {
                rotateX = 1.5f;
            }
        }
        else
        {
            rotateX = 0;
        }
        // transformSpeed is a per-frame lerp fraction, so how fast the tilt settles depends on
        // frame rate; Start's 90 yaw lasts one frame at most.
        transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.Euler(rotateX, rotateY, rotateZ), transformSpeed);
    }
}
