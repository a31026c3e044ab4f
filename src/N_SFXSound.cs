/*
 * Mutes this AudioSource unless play is running, the game is unpaused and SFXB is on. When menu is
 * set, the saved SFX preference overrides that result.
 */
using UnityEngine;

public class N_SFXSound : MonoBehaviour
{
    N_GameManager GM;
    public bool menu;

    int SFX;
    // Start is called before the first frame update
    void Start()
    {
        // Start throws if there is no object named GameManager.
        GM = GameObject.Find("GameManager").GetComponent<N_GameManager>();
    }

    // Update is called once per frame
    void Update()
    {
        if (!GM.isGameOver && !GM.isPaused)
        {
            if (GM.SFXB)
            {
                GetComponent<AudioSource>().mute = false;
            }
            else
            {
                GetComponent<AudioSource>().mute = true;
            }
        }
        else
            GetComponent<AudioSource>().mute = true;

        if (menu)
        {
            // A value of 1 mutes and 0 unmutes. Any other value keeps the earlier result.
            SFX = PlayerPrefs.GetInt("SFX");

            if (SFX == 1)
            {
                GetComponent<AudioSource>().mute = true;
            }

            if (SFX == 0)
            {
                GetComponent<AudioSource>().mute = false;
            }
        }
        
    }
}
