/*
 * Handles the end panel buttons. Menu plays a click, waits for it to finish, then opens the
 * loading scene with menuArcade as the target. Retry and Next deal again through the shared
 * roundController, clear the star particles and hide the panel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using UnityEngine.UI;

public class roundEndController : MonoBehaviour
{
    public roundController roundcontroller;
    public roundEndControllerParent roundendcontrollerparent;
    //############################# CLASS #####################
    [Header("Class menuMainController")]
    public SoundController sound = new SoundController();
    //#########################################

    void Awake()
    {
        sound.Initialize();
    }
    //ConfigureMenu
    public IEnumerator LoadScene_IE()
    {
        sound.Play(0);
        yield return new WaitForSeconds(sound.audio_list[0].length);
        data_character.roundLoad = "menuArcade";
        SceneManager.LoadSceneAsync("loading");
    }
    public void Menu_OnClick()
    {
        StartCoroutine(LoadScene_IE());
    }
    //configure PlayAgain
    public void Retry_OnClick()
    {
        //generate random music board
        if (data_character.isMusicScene)
        {
            // Music rounds pick a new board from 4 to 7 before dealing.
            data_character.id_board_actually = Random.Range(4, 8);
        }
        sound.Play(0);
        roundcontroller.Generate_Show();
        roundendcontrollerparent.resetParticles();
        gameObject.SetActive(false);
    }
    //configure nextStep
    public void Next_OnClick()
    {
        sound.Play(0);
        // Next acts only below round 8. The index is raised before Generate_Show so that the
        // following round is the one dealt.
        if (data_character.id_round_actually < 8)
        {
            //generate random music board
            if (data_character.isMusicScene)
            {
                data_character.id_board_actually = Random.Range(4, 8);
            }
            data_character.id_round_actually++;
            roundcontroller.Generate_Show();
            roundendcontrollerparent.resetParticles();
            gameObject.SetActive(false);
        }
    }
}
