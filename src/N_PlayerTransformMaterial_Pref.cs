/*
 * Stores the chosen colour index in PlayerPrefs and shows it by swapping the main texture of the
 * shared Mat. Each colour method writes a fixed index from 0 to 4 and then calls ChangeColor.
 */
using UnityEngine;

public class N_PlayerTransformMaterial_Pref : MonoBehaviour
{
    public Material Mat;
    public Texture[] MatTex;
    int PlayerColor;
    // Start is called before the first frame update
    void Start()
    {
        PlayerColor = PlayerPrefs.GetInt("PlayerColor");

        // Negative saved values become 0. An unset key already reads as 0.
        if (PlayerColor < 1)
            PlayerColor = 0;

        
        // Writing the value back makes the key exist for later reads.
        PlayerPrefs.SetInt("PlayerColor", PlayerColor);
        ChangeColor();
    }

    public void GetWhiteColor()
    {
        PlayerPrefs.SetInt("PlayerColor", 0);
        ChangeColor();
    }

    public void GetRedColor()
    {
        PlayerPrefs.SetInt("PlayerColor", 1);
        ChangeColor();
    }
    public void GetBlackColor()
    {
        PlayerPrefs.SetInt("PlayerColor", 2);
        ChangeColor();
    }

    public void GetYellowColor()
    {
        PlayerPrefs.SetInt("PlayerColor", 3);
        ChangeColor();
    }

    public void GetBlueColor()
    {
        PlayerPrefs.SetInt("PlayerColor", 4);
        ChangeColor();
    }

    public void ChangeColor()
    {
        PlayerColor = PlayerPrefs.GetInt("PlayerColor");
        // The index is re-read from PlayerPrefs, so this shows whatever was stored last.
        Mat.SetTexture("_MainTex", MatTex[PlayerColor]);
    }
}
