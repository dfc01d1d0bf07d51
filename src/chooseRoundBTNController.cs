/*
 * One round button on the round-select screen. Start styles it from PlayerPrefs as current, old or
 * disabled and fills in its earned stars. OnClick stores the round and opens gameArcade through
 * the loading scene after the click sound.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

public class chooseRoundBTNController : MonoBehaviour
{
    public int id_round;

    public Background_Round background_round = new Background_Round();

    public Text lvl_TXT;

    public GameObject[] starPanel = new GameObject[3];

    public Background_Star background_star = new Background_Star();

    public SoundController sound = new SoundController();

    private void Awake()
    {
        sound.Initialize();
    }
    void Start()
    {
        // Key example: board 2, id_round 0 reads Round21; a nonzero value selects the old look,
        // and zero selects the actually look.
        if (PlayerPrefs.GetInt("Round" + data_character.id_board_actually.ToString() + (id_round + 1).ToString()) == 0)
        {
            gameObject.GetComponent<Image>().sprite = background_round.actually;
            gameObject.GetComponent<Button>().enabled = true;
            lvl_TXT.text = (id_round + 1).ToString();
            OnOffstarPanel_ARRAY(true);
            starPanel_BACKGROUND(background_star.actually);
            addStar();
        }
        else
        {
            gameObject.GetComponent<Image>().sprite = background_round.old;
            gameObject.GetComponent<Button>().enabled = true;
            lvl_TXT.text = (id_round + 1).ToString();
            OnOffstarPanel_ARRAY(true);
            starPanel_BACKGROUND(background_star.old);
            addStar();
        }
        // Checked last, so it overrides both looks: board 2, id_round 0 reads Round20, and zero
        // locks the button and hides its stars.
        if (PlayerPrefs.GetInt("Round" + data_character.id_board_actually.ToString() + id_round.ToString()) == 0)
        {
            gameObject.GetComponent<Image>().sprite = background_round.disabled;
            gameObject.GetComponent<Button>().enabled = false;
            lvl_TXT.text = string.Empty;
            OnOffstarPanel_ARRAY(false);
        }
    }
    void OnOffstarPanel_ARRAY(bool Switch)
    {
        foreach (GameObject go in starPanel)
        {
            go.SetActive(Switch);
        }
    }
    void starPanel_BACKGROUND(Sprite sprite)
    {
        foreach (GameObject go in starPanel)       
            go.GetComponent<Image>().sprite = sprite;
        
    }
    void addStar()
    {
        // The count saved under Star plus the board and round fills that many slots from index 0;
        // zero or a missing key leaves them all unfilled.
        for (int i = 0; i < PlayerPrefs.GetInt("Star" + data_character.id_board_actually.ToString() + id_round.ToString()); i++)
        {
            starPanel[i].GetComponent<Image>().sprite = background_star.Star;
        }
    }
    public IEnumerator LoadScene_IE()
    {
        sound.Play(0);
        yield return new WaitForSeconds(sound.audio_list[0].length);
        
        data_character.id_round_actually = id_round;
        data_character.roundLoad = "gameArcade";
        SceneManager.LoadSceneAsync("loading");
    }
    public void OnClick()
    {
        if (data_character.isMusicScene)
        {
           // Random.Range with ints excludes the upper bound, so music scenes pick board 4 to 7.
           data_character.id_board_actually = Random.Range(4, 8);
        }
        StartCoroutine(LoadScene_IE());
    }
}
/// <summary>
/// Sprites for the disabled, old and actually states that Start picks between.
/// </summary>
[System.Serializable]
public class Background_Round
{
    public Sprite disabled;
    public Sprite old;
    public Sprite actually;
}
/// <summary>
/// Star slot backgrounds for the two unlocked looks, plus the sprite for an earned star.
/// </summary>
[System.Serializable]
public class Background_Star
{
    public Sprite old;
    public Sprite actually;
    public Sprite Star;
}
