/*
 * Shared audio sources reached through the static instance, which each Awake overwrites with the
 * newest manager.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SoundFxManager : MonoBehaviour
{
    public static SoundFxManager instance;
    public AudioSource endSounds, buttonClickSound;
    private void Awake()
    {
        instance = this;
    }
    void Start()
    {
    }

}
