/*
 * Fades this object's material from opaque toward transparent over two seconds and then destroys
 * it. Awake sets alpha to 1 and schedules twenty invis calls 0.1 seconds apart, each lowering
 * alpha by 0.05, while Update keeps writing the falling alpha into the material color.
 */
using UnityEngine;

public class flash : MonoBehaviour
{
    // Start is called before the first frame update
    private float flashA;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        GetComponent<Renderer>().material.color = new Color(GetComponent<Renderer>().material.color.r, GetComponent<Renderer>().material.color.g, GetComponent<Renderer>().material.color.b, flashA);
    }

    private void Awake()
    {
        flashA = 1.0f;

        Invoke("invis", 0.1f);
        Invoke("invis", 0.2f);
        Invoke("invis", 0.3f);
        Invoke("invis", 0.4f);
        Invoke("invis", 0.5f);
        Invoke("invis", 0.6f);
        Invoke("invis", 0.7f);
        Invoke("invis", 0.8f);
        Invoke("invis", 0.9f);
        Invoke("invis", 1.0f);
        Invoke("invis", 1.1f);
        Invoke("invis", 1.2f);
        Invoke("invis", 1.3f);
        Invoke("invis", 1.4f);
        Invoke("invis", 1.5f);
        Invoke("invis", 1.6f);
        Invoke("invis", 1.7f);
        Invoke("invis", 1.8f);
        Invoke("invis", 1.9f);
        Invoke("invis", 2.0f);

        // Runs after the last fade step at 2.0 seconds, when alpha has reached about 0 (1 minus 20
        // times 0.05).
        Invoke("Destroy", 2.1f);
    }

    void invis()
    {
        flashA = flashA - 0.05f;
    }
    void Destroy()
    {
        Destroy(gameObject);
    }
}
