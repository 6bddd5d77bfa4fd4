/*
 * Fades this object's material alpha by 0.02 every physics step and destroys the object one second
 * after Awake, through an Invoke call.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class point : MonoBehaviour
{
    float invisible;
    int RGB;//red gb

    void Awake()
    {
        invisible = 1f;
        Invoke("Destroy", 1f);



    }

    private void FixedUpdate()
    {


        invisible = 0.02f;
        GetComponent<Renderer>().material.color -= new Color(0, 0, 0, invisible);
    }

    void update()
    {
    }
    void Destroy()
    {
        Destroy(this.gameObject);
    }
}
