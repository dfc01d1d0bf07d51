/*
 * A round selector: it highlights itself when its id_round equals the shared current round.
 * Choosing one therefore unhighlights the others on the next frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class menuSingleRound_BTN : MonoBehaviour {

    public int id_round;
    public Image accept_IMG;
	public SoundController sound = new SoundController();

    void Update()
    {
        if(data_character.id_round_actually == id_round)
        accept_IMG.enabled = true;
        else
        accept_IMG.enabled = false;
    }

    public void ChangeRound()
    {
        data_character.id_round_actually = id_round;
    }
}
