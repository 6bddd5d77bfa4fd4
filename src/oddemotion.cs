/*
 * Runs an endless cycle of small vertical bounces: sleapy, smile, smile2 and ugg each schedule the
 * next five seconds later plus three up calls, and up, down and zero then push, pull and reset the
 * y scale.
 */
using UnityEngine;

public class oddemotion : MonoBehaviour
{
    Animator ani;

    // Start is called before the first frame update
    void Start()
    {
        Invoke("sleapy", 0);
    }

    // Update is called once per frame
    void Update()
    {
    }

    void sleapy()
    {
        Invoke("smile", 5);
        Invoke("up", 0.02f);
        Invoke("up", 0.03f);
        Invoke("up", 0.04f);
    }
    void smile()
    {
        Invoke("smile2", 5);
        Invoke("up", 0.02f);
        Invoke("up", 0.03f);
        Invoke("up", 0.04f);
    }
    void smile2()
    {
        Invoke("ugg", 5);
        Invoke("up", 0.02f);
        Invoke("up", 0.03f);
        Invoke("up", 0.04f);
    }
    void ugg()
    {
        Invoke("sleapy", 5);
        Invoke("up", 0.02f);
        Invoke("up", 0.03f);
        Invoke("up", 0.04f);
    }
    void blank()
    {
        Invoke("sleapy", 0);
        Invoke("up", 0.02f);
        Invoke("up", 0.03f);
        Invoke("up", 0.04f);
    }

    void up()
    {
        // One up adds 0.02 but its three downs remove 0.06, so y dips below rest until the zero
        // calls, 0.05 s after each down, restore the fixed scale.
        transform.localScale += new Vector3(0, 0.02f, 0);
        Invoke("down", 0.02f);
        Invoke("down", 0.03f);
        Invoke("down", 0.032f);
    }
    void down()
    {
        transform.localScale -= new Vector3(0, 0.02f, 0);
        Invoke("zero", 0.05f);
    }
    void zero()
    {
        transform.localScale = new Vector3(1, 1.124121f, 1);
    }
    private void Awake()
    {
        ani = GetComponent<Animator>();
    }
}
