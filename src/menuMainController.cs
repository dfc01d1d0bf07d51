/*
 * Runs the main menu. Awake loads the language strings and initializes all progress preferences on
 * first launch. It then hides the quit and options panels and applies the saved audio state.
 * Update rewrites the menu labels every frame so a language change shows at once. It also times
 * how long the reset button is held; after 5 seconds it wipes icons, rounds and stars. Buttons
 * play the click sound; scene changes wait for the clip to end before loading "loading".
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class menuMainController : MonoBehaviour {

    [Header("Main")]
    public OptionsPanelSettings optionsPanel = new OptionsPanelSettings();
    public SoundController sound = new SoundController();
    public TranslateSettings translate = new TranslateSettings();

    [Header("PanelQuit")]
    public GameObject panelQuit;

    [Header("ResetSettings-OptionPanel")]
    private float reset_timeD;
    private bool reset_click;

    void Awake()
    {
        data_character.fillListForLanguage();
        // A missing key reads as 0, so this runs on first launch; InitializeRound sets "Round00"
        // to 1, so it does not repeat.
        if(PlayerPrefs.GetInt("Round00") != 1)
        {
            data_character.PlayerPrefs_InitializeIcons();
            data_character.PlayerPrefs_InitializeRound();
            data_character.PlayerPrefs_InitializeStar();
            // Sound starts enabled on a fresh install.
            PlayerPrefs.SetInt("Audio",1);
        }
        
        panelQuit.SetActive(false);
        optionsPanel.OnOffPanel(false);
        sound.Initialize();
        
    }

    void Update()
    {
        Translate();
        if(reset_click)
        reset_timeD += Time.deltaTime;

        // The timer resets after a wipe but reset_click stays set, so holding another 5 seconds
        // wipes again.
        if(reset_timeD > 5.0f)
        {
        sound.Play(0);
        data_character.PlayerPrefs_InitializeIcons();
        data_character.PlayerPrefs_InitializeRound();
        data_character.PlayerPrefs_InitializeStar();
        reset_timeD = 0.0f;
        }

    }

    public IEnumerator LoadScene_IE(string name)
    {
        sound.Play(0);
        // Cleared before the wait, so the shared flag is already off while the click sound plays.
        data_character.isMusicScene = false;
        yield return new WaitForSeconds(sound.audio_list[0].length);
        
        data_character.roundLoad = name;
        // Every scene started from the main menu begins at round 0.
        data_character.id_round_actually = 0;
        SceneManager.LoadSceneAsync("loading");
    }

    public void loadScene_BTN(string name)
    {
        StartCoroutine(LoadScene_IE(name));
    }

    /// <summary>
    /// Only records the mode flag; no scene is loaded here.
    /// </summary>
    public void changeSingleArcade(bool Switch)
    {
        sound.Play(0);
        data_character.singleArcade_SWITCH = Switch;
    }
    
    public void quit_BTN()
    {
        sound.Play(0);
     	panelQuit.SetActive(true);
    }
    
    public void yesQuit()
    {
        Application.Quit();
    }
    
    public void noQuit()
    {
        sound.Play(0);
        panelQuit.SetActive(false);
    }

    public void memoProLink_BTN()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.MatchingForKidsPro");
    }

    public void littleAplleLink_BTN()
    {
        sound.Play(0);
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
    }

    public void SettingsPanel_BTN()
    {
        sound.Play(0);
        optionsPanel.OnOffPanel(true);
        // Shows the first sub-panel and syncs the language toggle with the saved language.
        optionsPanel.SwitchPanel(0);
        
    }
    
    public void ReturnMainMenu_BTN()
    {
        sound.Play(0);
        optionsPanel.OnOffPanel(false);
    }

    public void SwitchPanel(int id)
    {
        sound.Play(0);
        optionsPanel.SwitchPanel(id);
    }

    /// <summary>
    /// Toggling waits for the click to finish, because setting the listener volume to 0 first would
    /// silence the click itself.
    /// </summary>
    IEnumerator waitSoundsOnOff_BTN()
    {
       sound.Play(0);
        yield return new WaitForSeconds(sound.audio_list[0].length);
        optionsPanel.SoundOnOff();
    }

    public void OnOffSound()
    {
         StartCoroutine(waitSoundsOnOff_BTN());
    }

    public void changeLanguage(int id)
    {
        sound.Play(0);
        // The id must index the Language list (0 to 4); the next Update's Translate applies it.
        PlayerPrefs.SetInt("id_language", id);
    }

    public void StartClickToResetSettings_BTN()
    {
        // Starts the hold timer that Update advances; releasing must call
        // StopClickToResetSettings_BTN to cancel it.
        reset_click = true;
    }

    public void StopClickToResetSettings_BTN()
    {
        reset_click = false;
        reset_timeD = 0.0f;
    }

    void Translate()
    {
        // Text slots 0 to 4 map to arcade, single, album, the reset warning and the hold hint.
        translate.TranslateObject(0,data_character.Language[PlayerPrefs.GetInt("id_language")].arcade);
        translate.TranslateObject(1,data_character.Language[PlayerPrefs.GetInt("id_language")].single);
        translate.TranslateObject(2,data_character.Language[PlayerPrefs.GetInt("id_language")].album);
        translate.TranslateObject(3,data_character.Language[PlayerPrefs.GetInt("id_language")].reset_communnicat);
        translate.TranslateObject(4,data_character.Language[PlayerPrefs.GetInt("id_language")].reset_info);       
    }
}
