using UnityEngine;


/// <summary>
/// Start and Update are both empty; this adds no behaviour.
/// </summary>
public class WEP_UI : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
    }
}
