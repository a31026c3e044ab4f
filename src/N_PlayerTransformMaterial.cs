using UnityEngine;

public class N_PlayerTransformMaterial : MonoBehaviour
{
    public Material Mat;
    public Texture[] MatTex;
    int ColorIndex;
    // Start is called before the first frame update
    void Start()
    {
        ColorIndex = PlayerPrefs.GetInt("PlayerColor");
        // Writes into the shared Material asset, so every renderer using Mat changes texture;
        // MatTex must hold an entry for each saved index.
        Mat.SetTexture("_MainTex", MatTex[ColorIndex]);
    }
}
