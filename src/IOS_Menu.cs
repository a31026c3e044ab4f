/*
 * Exposes three public methods, each with an empty body.
 */
using UnityEngine;

public class IOS_Menu : MonoBehaviour
{

    public void Paylas()
    {
       
    }

    public void Oyver()
    {
      
    }

    public void DigerOyunlar()
    {
      
    }

}
