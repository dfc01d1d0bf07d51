/*
 * Header of the round-select screen: Awake loads language data and overwrites the first eight
 * board names with the strings for the saved language. Start shows the current board's name in its
 * color. The back button waits for the click sound, then returns to menuArcade through the loading
 * scene.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;

public class chooseRoundController : MonoBehaviour
{
    public Text nameboard_TXT;

    public List<BoardController> boardController = new List<BoardController>();

    public SoundController sound = new SoundController();
    private void Awake()
    {
        // Must run before the loop, which indexes data_character.Language by the saved
        // id_language.
        data_character.fillListForLanguage();
        sound.Initialize();
  
        // List position fixes the board: 0 vegetables, 1 household, 2 fruits, 3 toys, 4 and 5
        // animals, 6 transport, 7 instruments; entries past 7 keep their inspector names.
        for (int i = 0; i < boardController.Count; i++)
        {
            switch (i)
            {
                case 0:
                    // id_language reads 0 when it was never saved, so the first language entry is
                    // the default.
                    boardController[i].name_board_TXT = data_character.Language[PlayerPrefs.GetInt("id_language")].board_vegetables;
                    break;
                case 1:
                    boardController[i].name_board_TXT = data_character.Language[PlayerPrefs.GetInt("id_language")].board_household;
                    break;
                case 2:
                    boardController[i].name_board_TXT = data_character.Language[PlayerPrefs.GetInt("id_language")].board_fruits;
                    break;
                case 3:
                    boardController[i].name_board_TXT = data_character.Language[PlayerPrefs.GetInt("id_language")].board_toys;
                    break;
                case 4:
                    boardController[i].name_board_TXT = data_character.Language[PlayerPrefs.GetInt("id_language")].board_animalsHomeForest;
                    break;
                case 5:
                    boardController[i].name_board_TXT = data_character.Language[PlayerPrefs.GetInt("id_language")].board_animalsWild;
                    break;
                case 6:
                    boardController[i].name_board_TXT = data_character.Language[PlayerPrefs.GetInt("id_language")].board_transport;
                    break;
                case 7:
                    boardController[i].name_board_TXT = data_character.Language[PlayerPrefs.GetInt("id_language")].board_instrumentes;
                    break;
            }
        }
    }
    // Start is called before the first frame update
    void Start()
    {
        // id_board_actually must index a configured entry here.
        nameboard_TXT.color = boardController[data_character.id_board_actually].color;
        nameboard_TXT.text = boardController[data_character.id_board_actually].name_board_TXT;
        
    }
    public IEnumerator LoadScene_IE()
    {
        sound.Play(0);
        yield return new WaitForSeconds(sound.audio_list[0].length);

        data_character.roundLoad = "menuArcade";
        SceneManager.LoadSceneAsync("loading");
    }
    public void Return_BTN()
    {
        StartCoroutine(LoadScene_IE());
    }
}

/// <summary>
/// Display name and title color for one board, indexed by board id.
/// </summary>
[System.Serializable]
public class BoardController
{
    public string name_board_TXT;
    public Color color;

}
