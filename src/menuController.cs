/*
 * Runs the board-selection menu. Awake loads the language table, loads each board's sprites from
 * Resources and picks its localized name. It then instantiates one tile prefab per setting and
 * passes those values into the tile's menuBoardController. Start counts how many of boards 0 to 7
 * have every round at three stars, unlocks the music-round button only when all 8 do, and shows
 * board 8's own star. The return and music buttons play the click sound and wait for it to finish.
 * They then set the shared target scene and load "loading".
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Per-board data filled in the inspector; Awake overwrites the sprites and the name.
/// </summary>
[System.Serializable]
public class BoardSetting
{
    public int id_board;
    public Sprite background_IMG;
    public Sprite tiles_IMG;
    public string nameBoard_TXT;
    public Color color_TXT;
    /// <summary>
    /// Local x position of the tile inside the container; y and z are set to 0.
    /// </summary>
    public int pos_X;
}


public class menuController : MonoBehaviour {

    public GameObject instance_PREFAB;

    public GameObject instantiate_GAMEOBJECT;

    public List<GameObject> board_List = new List<GameObject>();
    public List<BoardSetting> boardsettings = new List<BoardSetting>();

    [Header("Music Round")]
    public Image star_IMG;
    public Sprite active_Star_SPRITE;
    public Sprite noActive_Star_SPRITE;
    [Space(10)]
    public Text howManyStarForBoard_TXT;

    public GameObject Lock_IMG;
    public Button button_BTN; 
    /// <summary>
    /// Accumulates across calls and is never reset, so it is only correct because Start calls
    /// InitializeMusicRound once.
    /// </summary>
    private int howManyStarForBoard;

	public SoundController sound = new SoundController();

    void Awake()
    {
        data_character.fillListForLanguage();
        sound.Initialize();
        for(int i = 0;i<boardsettings.Count;i++)
        {
            // Example: id_board 4 loads "Board_[Background&&Icons&&Tiles]/4/background"; a missing
            // asset leaves the sprite null.
            boardsettings[i].background_IMG = Resources.Load<Sprite>("Board_[Background&&Icons&&Tiles]/" + boardsettings[i].id_board.ToString() + "/background");
            boardsettings[i].tiles_IMG = Resources.Load<Sprite>("Board_[Background&&Icons&&Tiles]/" + boardsettings[i].id_board.ToString() + "/tiles");

            // Names are chosen by list position, not by id_board; positions beyond 7 keep their
            // inspector name.
            switch (i)
            {
                case 0:
                    // The saved language id must be within the Language list, which is why Awake
                    // fills it first.
                    boardsettings[i].nameBoard_TXT = data_character.Language[PlayerPrefs.GetInt("id_language")].board_animalsHomeForest;
                    break;
                case 1:
                    boardsettings[i].nameBoard_TXT = data_character.Language[PlayerPrefs.GetInt("id_language")].board_fruits;
                    break;
                case 2:
                    boardsettings[i].nameBoard_TXT = data_character.Language[PlayerPrefs.GetInt("id_language")].board_animalsWild;
                    break;
                case 3:
                    boardsettings[i].nameBoard_TXT = data_character.Language[PlayerPrefs.GetInt("id_language")].board_toys;
                    break;
                case 4:
                    boardsettings[i].nameBoard_TXT = data_character.Language[PlayerPrefs.GetInt("id_language")].board_household;
                    break;
                case 5:
                    boardsettings[i].nameBoard_TXT = data_character.Language[PlayerPrefs.GetInt("id_language")].board_vegetables;
                    break;
                case 6:
                    boardsettings[i].nameBoard_TXT = data_character.Language[PlayerPrefs.GetInt("id_language")].board_transport;
                    break;
                case 7:
                    boardsettings[i].nameBoard_TXT = data_character.Language[PlayerPrefs.GetInt("id_language")].board_instrumentes;
                    break;
            }
        }

        // Runs after the first loop so each tile receives the sprites and names just loaded.
        for(int i = 0;i<boardsettings.Count;i++)
        {
            board_List.Add(Instantiate(instance_PREFAB));
            // SetParent keeps world scale by default, so local scale is reset to 1 afterwards and
            // the position set in local space.
            board_List[i].transform.SetParent(instantiate_GAMEOBJECT.transform);
            board_List[i].name = "Board" + i;
            board_List[i].GetComponent<RectTransform>().localScale = new Vector3(1,1,1);
            board_List[i].GetComponent<RectTransform>().localPosition = new Vector3(boardsettings[i].pos_X,0,0);
            
            board_List[i].GetComponent<menuBoardController>().id_board = boardsettings[i].id_board;
            board_List[i].GetComponent<menuBoardController>().background_IMG.sprite = boardsettings[i].background_IMG;
            board_List[i].GetComponent<menuBoardController>().tiles_IMG.sprite = boardsettings[i].tiles_IMG;
            board_List[i].GetComponent<menuBoardController>().nameBoard_TXT.color = boardsettings[i].color_TXT;
            board_List[i].GetComponent<menuBoardController>().nameBoard_TXT.text = boardsettings[i].nameBoard_TXT;
        }
    }
    
    void Start()
    {
        InitializeMusicRound();
    }

    public IEnumerator LoadScene_IE()
    {
        sound.Play(0);
        yield return new WaitForSeconds(sound.audio_list[0].length);
        data_character.roundLoad = "menuMain";
        SceneManager.LoadScene("loading");
    }

    public void Return_BTN()
    {
        StartCoroutine(LoadScene_IE());
    }
    private void InitializeMusicRound()
    {
        // Only boards 0 to 7 count toward unlocking; board 8 is the music board, checked
        // separately below.
        for(int i = 0;i<8;i++)
        {
            howManyStarForBoard += checkStarForBoard(i);
        }
        // Example: 5 finished boards show "5 / 8".
        howManyStarForBoard_TXT.text = howManyStarForBoard.ToString() + " / 8";
        if(howManyStarForBoard == 8)
        {
            Lock_IMG.SetActive(false);
            button_BTN.enabled = true;
        }else
        {
            Lock_IMG.SetActive(true);
            // Disabling the Button component leaves it visible under the lock image but ignores
            // clicks.
            button_BTN.enabled = false;
        }

        if(checkStarForThisBoard())
        star_IMG.sprite = active_Star_SPRITE;
        else
        star_IMG.sprite = noActive_Star_SPRITE;
    }
    /// <summary>
    /// Returns 1 or 0 instead of a bool so results can be summed into the finished-board count.
    /// </summary>
    private int checkStarForBoard(int id_board)
    {
        for(int i = 0;i<data_character.round_howMany;i++)
        {
            if(PlayerPrefs.GetInt("Star" + id_board.ToString() + i.ToString()) != 3)
            {
                return 0;
            }
        }
        return 1;
    }

    private bool checkStarForThisBoard()
    {
        for(int i = 0;i<data_character.round_howMany;i++)
        {
            // "Star" + 8 becomes "Star8", so keys "Star80" to "Star88" are read.
            if(PlayerPrefs.GetInt("Star" + 8 + i.ToString()) != 3)
            {
                return false;
            }
        }
        return true;
    }

    public void PlayMusic_BTN()
    {
        StartCoroutine(LoadChooseLevel());
    }

    public IEnumerator LoadChooseLevel()
    {
        sound.Play(0);
        yield return new WaitForSeconds(sound.audio_list[0].length);
        
        data_character.isMusicScene = true;
        // Board 8 serves as the music board, matching the key read by checkStarForThisBoard.
        data_character.id_board_actually = 8;
        data_character.roundLoad = "chooseLevel";
        SceneManager.LoadScene("loading");
    }
}
