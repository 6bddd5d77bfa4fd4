using UnityEngine;

public class objectmanger : MonoBehaviour
{
    public GameObject cam;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    void FixedUpdate()
    {
        // cam stays active only while F is held, polled each physics step.
        if(Input.GetKey(KeyCode.F))
        {
            cam.active = true;
        }
        else
        {
            cam.active = false;
        }
    }
}
