/*
 * Applies the saved PlayerColor index as this renderer's material from Mats.
 */
using UnityEngine;

public class N_PlayerRobotMaterial : MonoBehaviour
{
    public Material[] Mats;
    int ColorIndex;

    private void Awake()
    {
        // An unset key reads as 0, which selects the first material.
        ColorIndex = PlayerPrefs.GetInt("PlayerColor");
        GetComponent<Renderer>().material = Mats[ColorIndex];
    }
    // Start is called before the first frame update
    void Start()
    {
        ColorIndex = PlayerPrefs.GetInt("PlayerColor");
        GetComponent<Renderer>().material = Mats[ColorIndex];
    }
}
