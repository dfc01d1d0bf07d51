/*
 * Applies the saved audio setting to the global listener volume and plays menu clips by index
 * through the AudioSource on the "SOUNDMANAGER" object.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class SoundController {

    public AudioSource audioPanel;
    public List<AudioClip> audio_list = new List<AudioClip>();

    #region
    internal void Initialize()
    {
        if(PlayerPrefs.GetInt("Audio") > 0)
        {
            AudioListener.volume = 1.0f;
        }else
        {
            AudioListener.volume = 0.0f;
        }
        // Replaces any inspector-assigned source, so Play needs Initialize to have run first.
        audioPanel = GameObject.Find("SOUNDMANAGER").GetComponent<AudioSource>();
    }

    internal void Play(int id)
    {
        audioPanel.clip = audio_list[id];
        audioPanel.Play();
    }
    #endregion
}
