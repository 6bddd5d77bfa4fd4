using UnityEngine;
using TMPro;

public class KiLL_cound : MonoBehaviour
{
    public TextMeshProUGUI Text;
    
    private int killed;

    // Start is called before the first frame update
    
    void Start()
    {

    }

    void FixedUpdate()
    {
        // Polled every physics step; Text must be assigned.
        killed = oddtouch.DieCount;

        Text.text = killed.ToString();
    }
}
