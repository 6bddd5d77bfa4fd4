/*
 * Pulses this object's scale like a heartbeat by alternating beat and beatB through Invoke; base
 * size and timing both follow oddtouch.point divided by oddtouch.saveVer.
 */
using UnityEngine;

public class hart : MonoBehaviour
{
    private float heat;

    public AudioSource Sound;
    public AudioClip heart;

    // Start is called before the first frame update
    void Start()
    {
        Invoke("beat", 1);
    }

    // Update is called once per frame
    void Update()
    {
        transform.localScale = new Vector3((oddtouch.point / oddtouch.saveVer * 8) / 10 + heat, (oddtouch.point / oddtouch.saveVer * 8)/10 + heat, (oddtouch.point / oddtouch.saveVer * 8) / 10 + heat);
    }

    private void FixedUpdate()
    {
        
    }

    void beat()
    {
        heat = 0.1f;
        // beatB ends the pulse after ratio * 2 / 10 seconds, then waits the full ratio before
        // calling beat again, so the two methods loop indefinitely.
        Invoke("beatB", oddtouch.point / oddtouch.saveVer * 2 / 10);
        Sound.PlayOneShot(heart);
        
    }
    void beatB()
    {
        heat = 0;
        Invoke("beat", oddtouch.point / oddtouch.saveVer);
    }
}
