using UnityEngine;

/// <summary>
/// Button handler that only logs; weaponobj is not read here.
/// </summary>
public class weponob : MonoBehaviour
{
    public static int weaponobj;
    // Start is called before the first frame update
    void Start()
    {

    }

    public void OnClickButton()//버튼누르면 로그를 출력
    {
        Debug.Log("d");
    }
    // Update is called once per frame
    void Update()
    {

    }
}
