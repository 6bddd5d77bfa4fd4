using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Empty behaviour; attaching it has no effect.
/// </summary>
public class destroy : MonoBehaviour
{
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

}
