using UnityEngine;

public class effect_manger : MonoBehaviour
{
    public AudioSource sound;
    public AudioSource hurt;

    /// <summary>
    /// One level drives both sources; sound and hurt must both be assigned.
    /// </summary>
    public void SetMusicVoulum(float volume2)
    {
        sound.volume = volume2;
        hurt.volume = volume2;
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
