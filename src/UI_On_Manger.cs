using UnityEngine;


public class UI_On_Manger : MonoBehaviour
{
    /// <summary>
    /// Static and shared by all instances; every Start resets it to 0.
    /// </summary>
    public static int UI_On;

    // Start is called before the first frame update
    void Start()
    {

        UI_On = 0;
    }

    // Update is called once per frame
    void Update()
    {
    }



    public void UISet()
    {
        // Any value other than 1 becomes 1, so it stays 0 or 1.
        if (UI_On == 1)
        {
            UI_On = 0;
            Debug.Log("Dd " + UI_On.ToString());
        }
        else
        {
            UI_On = 1;
            Debug.Log("22 " + UI_On.ToString());

        }
    }
}
