/*
 * Holds the options-menu UI references and the logic that shows or hides those panels, switches
 * between option sub-panels and toggles sound. The saved "Audio" preference and
 * AudioListener.volume are kept in step, so the speaker icon matches whichever of them the caller
 * read.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

[System.Serializable]
public class OptionsPanelSettings {
     [Header("Main")]
    public GameObject[] Panels = new GameObject[2];
    public GameObject[] PanelsOptions = new GameObject[3];
    
    [Header("Icon OnOff Sound")]
    public Image sound_IMG;
    public Sprite[] soundOnOff_IMG = new Sprite[2];

    [Header("Other")]
    public List<Toggle> language_TOOGLE = new List<Toggle>();

    #region

    internal void OnOffPanel(bool Switch)
    {
        foreach(GameObject obj in Panels)
        {
            obj.SetActive(Switch);
        }

        // GetInt returns 0 for a missing key, so the icon shows "off" until "Audio" is saved as 1.
        if(PlayerPrefs.GetInt("Audio") > 0)
        {
            sound_IMG.sprite = soundOnOff_IMG[0];
        }else
        {
            sound_IMG.sprite = soundOnOff_IMG[1];
        }
    }

    internal void SwitchPanel(int id)
    {
        // The saved "id_language" must be a valid index into language_TOOGLE, or this throws
        // before any panel changes.
        language_TOOGLE[PlayerPrefs.GetInt("id_language")].isOn = true;

        foreach(GameObject obj in PanelsOptions)
        {
            obj.SetActive(false);
        }
        PanelsOptions[id].SetActive(true);
    }

    internal void SoundOnOff()
    {
        // Only an exact volume of 1.0 counts as "on"; any other value turns sound on.
        if(AudioListener.volume == 1.0f)
        {
            sound_IMG.sprite = soundOnOff_IMG[1];
            PlayerPrefs.SetInt("Audio",0);
            AudioListener.volume = 0.0f;
        }else
        {
            sound_IMG.sprite = soundOnOff_IMG[0];
            PlayerPrefs.SetInt("Audio",1);
            AudioListener.volume = 1.0f;
        }
    }

    #endregion
}
