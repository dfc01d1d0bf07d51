/*
 * Runs the single-game menu. Awake sets single mode and labels the pairs text. Awake must fill the
 * language table before Translate indexes it. Play starts "gameArcade" only when at least one
 * board is selected in data_character.acceptBoard. Both buttons play the click and wait for it
 * before loading "loading".
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections;

public class menuSingleController : MonoBehaviour {

	//Class
	[Header("Class menuMainController")]
	public SoundController sound = new SoundController();
	public TranslateSettings translate = new TranslateSettings();

	void Awake()
	{
		sound.Initialize();
		data_character.fillListForLanguage();
		Translate();
		data_character.singleArcade_SWITCH = true;
	}

	#region BUTTON
	public IEnumerator LoadScene_IE(string scene)
	{
		sound.Play(0);
		yield return new WaitForSeconds(sound.audio_list[0].length);

		data_character.roundLoad = scene;
		SceneManager.LoadSceneAsync("loading");
	}

    public void Play_BTN()
    {
        if(CheckToActiveBoard())
        StartCoroutine(LoadScene_IE("gameArcade"));
    }

	public void Return_BTN()
	{
		StartCoroutine(LoadScene_IE("menuMain"));
	}
	#endregion

	/// <summary>
	/// Returns at the first selected board; with none selected, Play_BTN does nothing.
	/// </summary>
	private bool CheckToActiveBoard()
	{
		 for(int i = 0; i < data_character.acceptBoard.Length; i++)
		 {
             if(data_character.acceptBoard[i])
             {
                 return true;
             }
		 }
		 return false;
	}

	void Translate()
	{
		translate.TranslateObject(0,data_character.Language[PlayerPrefs.GetInt("id_language")].pairs);
	}
}
