using UnityEngine;

public class islandmove : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Forces zero rotation every frame, undoing any tilt from physics or other scripts.
        transform.rotation = Quaternion.Euler(new Vector3(0, 0, 0));
    }
}
