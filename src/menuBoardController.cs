/*
 * Drives one board tile on the board-selection menu. menuController creates the tile and fills in
 * its id, sprites and name. Start then shows a star when every round of this board has three
 * stars. A click plays the click sound, waits out the clip, records the board and loads the
 * loading scene with "chooselevel" as the target.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class menuBoardController : MonoBehaviour {

    public int id_board;

    public Image background_IMG;
    public Image tiles_IMG;
    public Text nameBoard_TXT;
    public Image star_IMG;

    public Sprite active_Star_SPRITE;
    public Sprite noActive_Star_SPRITE;
    public SoundController sound = new SoundController();

    void Awake()
    {
        sound.Initialize();
    }

    /// <summary>
    /// Runs after menuController has set id_board, since the tile's Awake already ran inside
    /// Instantiate.
    /// </summary>
    void Start()
    {
        if(checkStar())
        star_IMG.sprite = active_Star_SPRITE;
        else
        star_IMG.sprite = noActive_Star_SPRITE;
    }

    public IEnumerator LoadScene_IE()
    {
        sound.Play(0);
        yield return new WaitForSeconds(sound.audio_list[0].length);
        
        data_character.id_board_actually = id_board;
        data_character.isMusicScene = false;
        data_character.roundLoad = "chooselevel";
        SceneManager.LoadSceneAsync("loading");
    }

    public void OnClick()
    {
        StartCoroutine(LoadScene_IE());
    }

    /// <summary>
    /// Example: board 3 checks "Star30" to "Star38"; the first value that is not 3 returns false.
    /// </summary>
    private bool checkStar()
    {
        for(int i = 0;i<data_character.round_howMany;i++)
        {
            if(PlayerPrefs.GetInt("Star" + id_board.ToString() + i.ToString()) != 3)
            {
                return false;
            }
        }
        return true;
    }

    
}
