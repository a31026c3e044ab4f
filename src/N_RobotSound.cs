/*
 * Plays a footstep clip at intervals while the player is grounded and SFXB is on, and the steps
 * come faster at higher speed.
 */
using UnityEngine;

public class N_RobotSound : MonoBehaviour
{
    N_GameManager GM;
    public float StepTime;
    public float speedRatio;

    public AudioClip AudioStep;
    // Start is called before the first frame update
    void Start()
    {
        GM = GameObject.Find("GameManager").GetComponent<N_GameManager>();
    }

    // Update is called once per frame
    void Update()
    {
        if (!GM.isGameOver)
        {
            if (GM.SFXB && GM.isGround)
            {
                StepTime += Time.deltaTime;
                // Speed is turned into seconds between steps, clamped to 0.25–0.45. Speed 10 with
                // max 20 and min 0 gives 1 − 0.5 = 0.5, which is clamped to 0.45.
                speedRatio = GM.PlayerSpeed / (GM.PlayerMaxSpeed - GM.PlayerMinSpeed);
                speedRatio = 1 - speedRatio;
                if (speedRatio < 0.25f)
                    speedRatio = 0.25f;
                
                if (speedRatio > 0.45f)
                    speedRatio = 0.45f;

                if (StepTime > speedRatio)
                {
                    GetComponent<AudioSource>().mute = false;
                    GetComponent<AudioSource>().PlayOneShot(AudioStep);
                    // The timer restarts after each step.
                    StepTime = 0;
                }
            }

            else
            {
                // StepTime is not advanced here, so it resumes from its old value.
                GetComponent<AudioSource>().mute = true;
            }
        }
    }
}
