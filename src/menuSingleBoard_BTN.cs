/*
 * A board toggle for the single-game menu. Every frame it reads whether the current round is
 * unlocked on this board, e.g. id 3 and round 2 read "Round32". When it is locked, the button is
 * disabled and tinted and the board is deselected. The check image mirrors acceptBoard[id], which
 * Accept_BTN flips; id must be 0 to 7.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;


public class menuSingleBoard_BTN : MonoBehaviour {

    public int id;
    public Image accept_IMG;
    
    public GameObject action_btn;
    public Color activeBTN;
    public Color noactiveBTN;

	public SoundController sound = new SoundController();

     void Awake()
	{
        sound.Initialize();
        accept_IMG.enabled = false;
	}

     public void Update()
    {
        if(PlayerPrefs.GetInt("Round" + id + data_character.id_round_actually.ToString()) == 0)
        {
            action_btn.GetComponent<Button>().enabled = false;
            data_character.acceptBoard[id] = false;
            action_btn.GetComponent<Image>().color = noactiveBTN;
        }else
        {
            action_btn.GetComponent<Button>().enabled = true;
             action_btn.GetComponent<Image>().color = activeBTN;
        }

        if(data_character.acceptBoard[id])
        {
            accept_IMG.enabled = true;
        }else
        {
            accept_IMG.enabled = false;
        }
        
    }

    public void Accept_BTN()
    {
        sound.Play(0);
        // The flip keys off the check image's state, which Update keeps equal to acceptBoard[id].
        if(!accept_IMG.IsActive())
        {
            data_character.acceptBoard[id] = true;
        }
        else
            data_character.acceptBoard[id] = false;

    }
}
