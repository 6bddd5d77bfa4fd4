/*
 * Toggles a shared alpha between 1 and 0 on each Onclick and reapplies it every physics step to
 * this object's material color.
 */
using UnityEngine;


public class UI1 : MonoBehaviour
{
    /// <summary>
    /// Static, so all UI1 instances share one alpha.
    /// </summary>
    public static float setting;
    // Start is called before the first frame update
    void Start()
    {
        setting = 1;
    }
    public void Onclick()
    {
        if (setting == 1)
        {
            setting = 0;
        }
        else if (setting == 0)
        {
            setting = 1;
        }
    }

    void FixedUpdate()
    {
       
        GetComponent<Renderer>().material.color = new Color(GetComponent<Renderer>().material.color.r, GetComponent<Renderer>().material.color.g, GetComponent<Renderer>().material.color.b, setting);
    }

    private void Awake()
    {
        
    }
}
