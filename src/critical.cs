/*
 * Shakes this object briefly: Update rolls a z angle of -10 to 10 degrees each frame, and five
 * timed ring calls apply it.
 */
using UnityEngine;

public class critical : MonoBehaviour
{
    private int Z;
    private void Awake()
    {
        Invoke("ring", 0.02f);
        Invoke("ring", 0.04f);
        Invoke("ring", 0.06f);
        Invoke("ring", 0.08f);
        Invoke("ring", 0.1f);
    }
    void Update()
    {
        Z = Random.Range(-10, 11);
    }
    void ring()
    {
        transform.rotation = Quaternion.Euler(new Vector3(0, 0, Z));
    }
}
