/*
 * Shared button handler for menu scenes: goTo plays the shared click sound, waits for its length,
 * then afterSounds performs the action code. Codes 0, 1 and 9 load scenes, and 3 to 5 show one of
 * the first three panels. Codes 6 and 7 toggle and save the music and sound flags, and 8 reopens
 * panel 0.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class buttonsControlls : MonoBehaviour
{
    /// <summary>
    /// True only in the options scene, where the toggle icons exist.
    /// </summary>
    private bool checkMenuOptions;
    /// <summary>
    /// 0 is off and 1 is on; the values are saved under checkMusicSave and checkSoundsSave.
    /// </summary>
    private int checkMusic= 0, checkSounds = 0;

    public List<GameObject> panels_List = new List<GameObject>();
    
    // Start is called before the first frame update
    void Start()
    {
        // The options scene opens with panel 1 alone; gameArcade starts with panel 0 hidden until
        // code 8 shows it.
        if (SceneManager.GetActiveScene().name == "options")
        {
            checkMenuOptions = true;
            panels_List[0].SetActive(false);
            panels_List[2].SetActive(false);
        }
        if (SceneManager.GetActiveScene().name == "gameArcade")
        {
            panels_List[0].SetActive(false);

        }
        // A missing key counts as off.
        if (!PlayerPrefs.HasKey("checkMusicSave"))
            checkMusic = 0;
        else
            checkMusic = PlayerPrefs.GetInt("checkMusicSave");

        if (!PlayerPrefs.HasKey("checkSoundsSave"))
            checkSounds = 0;
        else
            checkSounds = PlayerPrefs.GetInt("checkSoundsSave");

        /// <summary>
        /// <para>0 - check musci off</para>
        /// 1 - check musci on
        /// 2 - check sounds off
        /// 3 - check sounds on</summary>
        if (checkMenuOptions)
        {
            if (checkMusic == 0)
                musicBtn.sprite = MusicSoundsIcons[0];
            else
                musicBtn.sprite = MusicSoundsIcons[1];
            if (checkSounds == 0)
                soundsBtn.sprite = MusicSoundsIcons[2];
            else
                soundsBtn.sprite = MusicSoundsIcons[3];
        }
    }
    public Sprite[] MusicSoundsIcons;
    public Image soundsBtn, musicBtn;


    /// <summary>
    /// SoundFxManager.instance must exist in the scene before any action can run.
    /// </summary>
    IEnumerator waitSounds(int value)
    {
        SoundFxManager.instance.buttonClickSound.Play();
        yield return new WaitForSeconds(SoundFxManager.instance.buttonClickSound.clip.length);
        afterSounds(value);
    }
    public void afterSounds(int value) 
    {

        switch (value)
        {
            case 0:
                SceneManager.LoadScene("menuMain");
                break;
            case 1:
                SceneManager.LoadScene("options");
                break;
            case 2:
                // Opens an external page instead of changing scenes.
                Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio");
                break;
            case 3:
                // Cases 3 to 5 leave exactly one of panels 0 to 2 active, so panels_List needs at
                // least three entries.
                panels_List[0].SetActive(true);
                panels_List[1].SetActive(false);
                panels_List[2].SetActive(false);
                break;
            case 4:
                panels_List[1].SetActive(true);
                panels_List[0].SetActive(false);
                panels_List[2].SetActive(false);
                break;
            case 5:
                panels_List[2].SetActive(true);
                panels_List[0].SetActive(false);
                panels_List[1].SetActive(false);
                break;
            case 6:
                // Each toggle updates the icon and writes the new value at once.
                if (checkMusic == 0) {
                    checkMusic = 1;
                    if (checkMenuOptions)
                    {
                    musicBtn.sprite = MusicSoundsIcons[1]; }
                    PlayerPrefs.SetInt("checkMusicSave", 1);
                }
                else
                {
                    checkMusic = 0;
                    musicBtn.sprite = MusicSoundsIcons[0];
                    PlayerPrefs.SetInt("checkMusicSave", 0);
                }                    
                break;
            case 7:
                if (checkSounds == 0)
                {
                    checkSounds = 1;
                    soundsBtn.sprite = MusicSoundsIcons[3];
                    PlayerPrefs.SetInt("checkSoundsSave", 1);
                }
                else
                {
                    checkSounds = 0;
                    soundsBtn.sprite = MusicSoundsIcons[2];
                    PlayerPrefs.SetInt("checkSoundsSave", 0);
                }
                break;
            case 8:
                // Shows panel 0 without hiding the others.
                panels_List[0].SetActive(true);
                break;
            case 9:
                SceneManager.LoadScene("menuArcade");
                break;
        }
    }
    public void goTo(int value)
    {
        // Each press starts its own coroutine, so repeated presses each run their action after the
        // delay.
        StartCoroutine(waitSounds(value));
    }
}
