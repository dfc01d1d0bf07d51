/*
 * Flips one tile on click. It accepts at most two open tiles per attempt, marks itself open,
 * records its icon id, starts the flip animation and disables its own button so it cannot be
 * counted twice. In the music scene it loads the board's clip for its icon id but plays it only on
 * the sound-icon tile of each pair.
 */
using UnityEngine;
using UnityEngine.UI;

public class roundTilesControllerParentParent : MonoBehaviour {

    public roundTilesControllerParent instanceTiles_BTN;

    public int id_icon;
    public bool actually = false;
    public bool winPlace = false;
    public Animator anim;
    //#################### MUSIC SCENE ###########
    public AudioSource audioPanel;
    public bool ismusicSwitch;

    private void Awake()
    {
        anim = GetComponent<Animator>();
        if (data_character.isMusicScene)
        {
            audioPanel = GameObject.Find("SOUNDMANAGER_FORMUSICSCENE").GetComponent<AudioSource>();
        }
    }
    /////////////////////ClickButton////////////
    public void OnClick()
    {
        if (roundController.GAME_attempt < 2)
        {
            actually = true;
            roundController.GAME_id_icon = id_icon;
            roundController.GAME_attempt += 1;
            anim.SetBool("is_active", true);
            GetComponent<Button>().enabled = false;
            //########## MUSIC SCENE #####################
            if (data_character.isMusicScene)
            {
                audioPanel.clip = GameObject.Find("Main Camera").GetComponent<roundController>().board[data_character.id_board_actually].audio[id_icon];
                if (ismusicSwitch)
                {
                    audioPanel.Play();
                }
            }
        }
        
    }
}
