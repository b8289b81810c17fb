/*
 * Plays a random clip from _BtnSound on this object's AudioSource, and the first instance to start
 * is kept across scene loads.
 */
using UnityEngine;

public class BtnSoundManager : MonoBehaviour
{
    BtnSoundManager Instance;
    public static BtnSoundManager instance;
    public AudioClip[] _BtnSound;

    void Start()
    {
        if (instance == null)
        {
            DontDestroyOnLoad(this);
            Instance = this;
            instance = this;
        }
    }

    void Update()
    {

    }
    public void PlayBtnSound()
    {
        // Integer Random.Range excludes its upper bound.
        int val = Random.Range(0, _BtnSound.Length);
        GetComponent<AudioSource>().PlayOneShot(_BtnSound[val]);
    }
}
