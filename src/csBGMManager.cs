using UnityEngine;

/// <summary>
/// Plays the sound effects; the one in the scene serves the static calls.
/// </summary>
public class csBGMManager : MonoBehaviour
{
    public AudioSource mEffectSource;

    static csBGMManager sInstance;

    void Awake()
    {
        sInstance = this;
    }

    public static void PlayEffect(string _name)
    {
        sInstance.mEffectSource.PlayOneShot(Resources.Load<AudioClip>(_name));
    }
}
