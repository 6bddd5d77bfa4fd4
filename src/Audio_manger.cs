using UnityEngine;

public class Audio_manger : MonoBehaviour
{
    public AudioSource bgm;

    /// <summary>
    /// bgm must be assigned before this runs; volume spans 0 to 1.
    /// </summary>
    public void SetMusicVoulum(float volume)
    {
        bgm.volume = volume;
    }

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
