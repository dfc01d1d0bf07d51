/*
 * Album screen: every frame it loads each slot's icon for the chosen board from Resources and
 * shows it dimmed and unclickable until its PlayerPrefs flag is set. Boards 4 to 7 are flagged as
 * music boards, whose icons play that board's clips. The back button waits for the click sound,
 * then returns to the main menu through the loading scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class albumController : MonoBehaviour
{
    public int liczba;
    public Color visible;
    public Color no_visible;

    [Header("Album controller")]
    public List<GameObject> slot_icon = new List<GameObject>();
    /// <summary>
    /// Starts at 4, so the first board shown is a music board; the board list must hold at least
    /// five entries.
    /// </summary>
    private int id_board = 4;
    public List<Board> board = new List<Board>();
    [System.Serializable]
    public class Board
    {
        [Header("Music Board")]
        public bool isMusic = false;
        public List<AudioClip> audio = new List<AudioClip>();
    }
    public SoundController sound = new SoundController();
    void Awake()
    {
        sound.Initialize();
        if (id_board >= 4 && id_board <= 7)
        {
            board[id_board].isMusic = true;
        }
    }
    void Update()
    {
        for(int i = 0; i < slot_icon.Count; i++)
        {
            // Path example: board 4, slot 2 loads Board_[Background&&Icons&&Tiles]/4/Icons/2.
            slot_icon[i].GetComponent<albumControllerIconSlot>().icon.GetComponent<Image>().sprite = Resources.Load<Sprite>("Board_[Background&&Icons&&Tiles]/" + id_board.ToString() + "/Icons/" + i.ToString());
           
            // Missing keys read as 0; board 4, slot 2 uses the key Icon42.
            if (PlayerPrefs.GetInt("Icon" + id_board.ToString() + i.ToString()) == 0)
            {
                slot_icon[i].GetComponent<albumControllerIconSlot>().icon.GetComponent<Image>().color = no_visible;
                slot_icon[i].GetComponent<albumControllerIconSlot>().icon.GetComponent<Image>().raycastTarget = false;
            }
            else
            {
                slot_icon[i].GetComponent<albumControllerIconSlot>().icon.GetComponent<Image>().color = visible;
                slot_icon[i].GetComponent<albumControllerIconSlot>().icon.GetComponent<Image>().raycastTarget = true;
            }

        }
    }
    public void changeIdBoard_OnClick(int id)
    {
        sound.Play(0);
        id_board = id;
         if (id_board >= 4 && id_board <= 7)
        {
            board[id_board].isMusic = true;
        }
   
    }
    public void playSound(int id)
    {
        Debug.Log(id);
         // On other boards no clip is assigned, so the source replays whatever clip it last held.
         if (board[id_board].isMusic)
        {
            sound.audioPanel.clip = board[id_board].audio[id];
        }

        sound.audioPanel.Play();
    }
    public IEnumerator LoadScene_IE()
    {
        sound.Play(0);
        yield return new WaitForSeconds(sound.audio_list[0].length);

        data_character.roundLoad = "menuMain";
        SceneManager.LoadSceneAsync("loading");
    }
    public void Return_BTN()
    {
        StartCoroutine(LoadScene_IE());
    }
}
