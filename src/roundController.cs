/*
 * Runs a pair-matching round. Awake loads each board's sprites and tags every Round object with
 * its index, and Generate_Show deals unlocked icons as pairs onto the current round's tiles. Tile
 * clicks raise shared static counters, which Update polls each frame: once two tiles are open it
 * waits a second, compares their icon ids, and either marks both won or flips them back. When
 * every tile is won, single mode deals a new board after a second, and arcade mode opens the end
 * panel with stars based on the attempt count. data_character's indices pick which Round object
 * each helper finds by name.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class roundController : MonoBehaviour
{
    //#########################################BOARDS & ROUNDS##################################################
    [Header("Board")]
    public ActuallyBoard actuallyBoard = new ActuallyBoard();
    /// <summary>
    /// One entry per board. Awake fills id, sprites and icons by list index, so the order must
    /// match the numbered Resources folders 0, 1, 2 and so on.
    /// </summary>
    public List<Board> board = new List<Board>();
    [Header("Round")]
    public ActuallyRound actuallyRound = new ActuallyRound();
    /// <summary>
    /// One entry per round. Index i must match a scene object named "Round" + i, which Awake and
    /// every tile helper look up by that name.
    /// </summary>
    public List<Round> round = new List<Round>();
    //##########################################EndPanel-Arcade#################################################
    public GameObject EndPanel;
    //#########################################PausingGame######################################################
    [Header("Pause Panel")]
    public Button Retry_BUTTON;
    /// <summary>
    /// Shown only in single mode, as set in Awake.
    /// </summary>
    public GameObject PausePanel_NextLevel_BTN;
    public GameObject PausePanel;
    //#######################################################
    public Sprite sound_ICON;
    //#########################################FOR AlgorithmGame#########################
    public static int GAME_id_icon;
    /// <summary>
    /// Number of tiles opened in the current attempt, from 0 to 2. Tiles raise it when clicked, and
    /// algorithmGame resets it to 0 after it compares a pair.
    /// </summary>
    public static int GAME_attempt = 0;
    /// <summary>
    /// Counts compared pairs, not raw clicks, so one match or miss adds 1. endArcade checks it
    /// against the star thresholds.
    /// </summary>
    public static int GAME_count_click = 0;
    /// <summary>
    /// Seconds that two tiles have stayed open. The pair is resolved once this passes 1.
    /// </summary>
    private float time;
    /// <summary>
    /// Seconds since a board was won in single mode. The next board is dealt once this passes 1.
    /// </summary>
    private float timeSingle;
    /// <summary>
    /// Star thresholds, indexed by round id.
    /// </summary>
    public List<RoundStarEndPanel> howManyStarEnd = new List<RoundStarEndPanel>();
    /// <summary>
    /// Tile indexes of the two open tiles found by the scan in algorithmGame. -1 means not found
    /// yet, and both go back to -1 after each comparison.
    /// </summary>
    private int id = -1;
    private int id2 = -1;
    //############################### FOR CLASSS ##########################
    [Header("Class menuMainController")]
    public SoundController sound = new SoundController();


    void Awake()
    {
        sound.Initialize();
        //####################### Pause Panel #######################
        PausePanel.SetActive(false);
        if (data_character.singleArcade_SWITCH)
        {
            PausePanel_NextLevel_BTN.SetActive(true);
            // Draws boards 0 to 7, since the int upper bound is exclusive, until one is enabled.
            // At least one of acceptBoard[0..7] must be true for this loop to exit.
            while (true)
            {
                int rand = Random.Range(0, 8);
                if (data_character.acceptBoard[rand])
                {
                    data_character.id_board_actually = rand;
                    break;

                }
            }
        }
        else
        {
            PausePanel_NextLevel_BTN.SetActive(false);
        }
        //########################## End Panel #################
        EndPanel.SetActive(false);
        //###################################### Boards && Rounds #########################
        //define Boards
        for (int i = 0; i < board.Count; i++)
        {
            board[i].id = i;
            // Sprites load from Resources/Board_[Background&&Icons&&Tiles]/<board index>/. For
            // example, board 2 loads 2/background, 2/tiles and 2/Icons/0 through icons_howMany -
            // 1.
            board[i].background = Resources.Load<Sprite>("Board_[Background&&Icons&&Tiles]/" + i.ToString() + "/background");
            board[i].tiles = Resources.Load<Sprite>("Board_[Background&&Icons&&Tiles]/" + i.ToString() + "/tiles");
            for (int j = 0; j < data_character.icons_howMany; j++)
            {
                // Icons are appended in order, so icon[j] holds file j, and dealt icon ids index
                // straight into this list.
                board[i].icon.Add(Resources.Load<Sprite>("Board_[Background&&Icons&&Tiles]/" + i.ToString() + "/Icons/" + j.ToString()));
            }
        }

        //define Rounds
        for (int i = 0; i < round.Count; i++)
        {
            round[i].id = i;
            // Each round's roundTilesController gets its index here. It compares that id with
            // id_round_actually every frame so that only the current round's tiles are shown.
            GameObject.Find("Round" + i.ToString()).GetComponent<roundTilesController>().id = i;
        }
        //############################## End Boards && Rounds #####################
    }
    /// <summary>
    /// Dealing waits until Start so every tile's Awake has already cached the Animator that
    /// resetAnimatorSettings uses.
    /// </summary>
    void Start()
    {
        //############### First start Game #########
        Generate_Show();
        //#####################################
    }
    /// <summary>
    /// Runs every frame. It copies the background and pair count from the current indices, so a
    /// change to id_board_actually or id_round_actually shows without any extra call, and then it
    /// advances the match logic.
    /// </summary>
    void Update()
    {
        //############################ Boards && Rounds ##############################
        //Boards
        actuallyBoard.Settings(board[data_character.id_board_actually].background);
        //Rounds
        actuallyRound.Settings(round[data_character.id_round_actually].pairs_Count);
        //######### changeGame ##########
        algorithmGame();
        //#########################################
    }
    // generate for each round
    List<int> Generate_AvailableIcons()
    {
        //generate list of icons, witch user can use for content
        List<int> AvailableIcons = new List<int>();
        for (int i = 0; i < data_character.icons_howMany; i++)
        {
            // Unlocked icons are PlayerPrefs ints stored under "Icon" + board + icon. For example,
            // board 2, icon 5 reads "Icon25". Unset keys read 0 and are skipped.
            if (PlayerPrefs.GetInt("Icon" + data_character.id_board_actually + i) == 1)
            {
                AvailableIcons.Add(i);
            }
        }
        return AvailableIcons;
    }
    /// <summary>
    /// Picks pairs_Count distinct icons at random and removes each pick from the list it was given,
    /// so the caller's list is used up. The list needs at least pairs_Count entries.
    /// </summary>
    List<int> Generate_ArrayIconsForRound(List<int> AvailableIcons)
    {
        int howMany = round[data_character.id_round_actually].pairs_Count;
        int[] randomIconsAll = new int[howMany];
        // get from AvailableIcons random icon for round
        for (int i = 0; i < howMany; i++)
        {
            int rand = Random.Range(0, AvailableIcons.Count);
            randomIconsAll[i] = AvailableIcons[rand];
            // Removing the pick keeps the icons distinct, so each icon ends up as exactly one pair
            // on the board.
            AvailableIcons.Remove(AvailableIcons[rand]);
        }
        //create new list
        List<int> randomIconsForRound = new List<int>();
        for (int i = 0; i < howMany; i++)
        {
            randomIconsForRound.Add(randomIconsAll[i]);
        }
        return randomIconsForRound;
    }
    void Generate_ShowBoardAndRound(List<int> randomIcons)
    {
        // Two slots per pair, with -1 marking an empty slot. For 3 pairs with icons 4, 7 and 1,
        // the result could be 7,1,4,4,1,7.
        int[] blocksCards = new int[round[data_character.id_round_actually].pairs_Count * 2];
        // reset icons before we generate them
        for (int i = 0; i < blocksCards.Length; i++)
        {
            blocksCards[i] = -1;
        }
        //generate icons
        for (int i = 0; i < randomIcons.Count; i++)
        {
            int howMany = 0;
            // Keeps drawing random slots until two empty ones hold this icon. Filled slots are
            // skipped, so each icon lands exactly twice. This needs randomIcons to have no more
            // entries than pairs_Count.
            while (true)
            {
                int rand = Random.Range(0, blocksCards.Length);
                if (blocksCards[rand] == -1)
                {
                    blocksCards[rand] = randomIcons[i];
                    howMany += 1;
                }
                if (howMany == 2)
                {
                    break;
                }
            }
        }
        //generate backGround && icons
        //for normal scene
        if (!data_character.isMusicScene)
        {
            // Each tile shows its icon sprite and stores the icon id that algorithmGame compares.
            // The round's tiles list must hold at least pairs_Count * 2 entries.
            for (int i = 0; i < blocksCards.Length; i++)
            {
                GameObject.Find("Round" + data_character.id_round_actually.ToString()).GetComponent<roundTilesController>().tiles[i].GetComponent<Image>().sprite = board[data_character.id_board_actually].icon[blocksCards[i]];
                GameObject.Find("Round" + data_character.id_round_actually.ToString()).GetComponent<roundTilesController>().tiles[i].GetComponent<roundTilesControllerParent>().Tiles_Click_BTN.GetComponent<roundTilesControllerParentParent>().id_icon = blocksCards[i];
            }
        }
        else//for music scene
        {
            // Music scene: slots are walked in order. The first slot of each pair gets the generic
            // sound icon and plays the clip on click, and its partner shows the real picture with
            // playback off, so the player matches a sound to a picture.
            bool[] assigned = new bool[blocksCards.Length];
            for (int i = 0; i < assigned.Length; i++)
            {
                assigned[i] = false;
            }
            for (int i = 0; i < blocksCards.Length; i++)
            {
                if (!assigned[i])
                {
                    
                    GameObject.Find("Round" + data_character.id_round_actually.ToString()).GetComponent<roundTilesController>().tiles[i].GetComponent<Image>().sprite = sound_ICON;
                    GameObject.Find("Round" + data_character.id_round_actually.ToString()).GetComponent<roundTilesController>().tiles[i].GetComponent<roundTilesControllerParent>().Tiles_Click_BTN.GetComponent<roundTilesControllerParentParent>().id_icon = blocksCards[i];
                    GameObject.Find("Round" + data_character.id_round_actually.ToString()).GetComponent<roundTilesController>().tiles[i].GetComponent<roundTilesControllerParent>().Tiles_Click_BTN.GetComponent<roundTilesControllerParentParent>().ismusicSwitch = true;
                    assigned[i] = true;
                    // Starting at j = i is harmless because assigned[i] is already set, so the first
                    // hit is the partner.
                    for (int j = i; j < blocksCards.Length; j++)
                    {
                        if (!assigned[j])
                        {
                            if (blocksCards[i] == blocksCards[j])
                            {
                                GameObject.Find("Round" + data_character.id_round_actually.ToString()).GetComponent<roundTilesController>().tiles[j].GetComponent<Image>().sprite = board[data_character.id_board_actually].icon[blocksCards[j]];
                                GameObject.Find("Round" + data_character.id_round_actually.ToString()).GetComponent<roundTilesController>().tiles[j].GetComponent<roundTilesControllerParent>().Tiles_Click_BTN.GetComponent<roundTilesControllerParentParent>().id_icon = blocksCards[j];
                                GameObject.Find("Round" + data_character.id_round_actually.ToString()).GetComponent<roundTilesController>().tiles[j].GetComponent<roundTilesControllerParent>().Tiles_Click_BTN.GetComponent<roundTilesControllerParentParent>().ismusicSwitch = false;
                                assigned[j] = true;
                                break;
                            }
                        }
                    }
                }
            }
        }

    }
    // total || normal scene
    internal void Generate_Show()
    {
        // Flags, open tiles and counters are cleared before dealing. If the old winPlace flags survived,
        // checkWinPlaceForButtons would report the new board as already finished.
        resetWinPlace();
        // Closes every tile's flip animation before dealing.
        resetAnimatorSettings();
        GAME_id_icon = -1;
        // Counters start from zero so the star score in endArcade counts only this deal.
        GAME_attempt = 0;
        GAME_count_click = 0;
        // Turns the tile buttons back on, since clicks and open-pair checks may have left them
        // disabled.
        changeButtonActive(true);
        List<int> AvailableIcons = Generate_AvailableIcons();
        List<int> randomIcons = Generate_ArrayIconsForRound(AvailableIcons);
        Generate_ShowBoardAndRound(randomIcons);
    }
    // additional global
    void endArcade()
    {
        EndPanel.SetActive(true);
        SoundFxManager.instance.endSounds.Play();
        // Starts at one star and can only rise. With Star_2 = 12 and Star_3 = 8, 10 attempts give
        // 2 stars and 8 or fewer give 3.
        EndPanel.GetComponent<roundEndController>().roundendcontrollerparent.how_many_star = 1;
        if (GAME_count_click <= howManyStarEnd[data_character.id_round_actually].Star_2)
        {
            EndPanel.GetComponent<roundEndController>().roundendcontrollerparent.how_many_star = 2;
        }
        if (GAME_count_click <= howManyStarEnd[data_character.id_round_actually].Star_3)
        {
            EndPanel.GetComponent<roundEndController>().roundendcontrollerparent.how_many_star = 3;
        }
        // configureEndPanel reads how_many_star, so the star count must be set before this call.
        EndPanel.GetComponent<roundEndController>().roundendcontrollerparent.configureEndPanel();
        // Clearing the won flags makes checkWinPlaceForButtons return false, so the end panel is
        // not scheduled again on later frames.
        resetWinPlace();
    }
    // Total || normal
    private void algorithmGame()
    {
        //if buttons is closed, do function
        if (checkWinPlaceForButtons())
        {
            if (data_character.singleArcade_SWITCH)
            {
                // While a single-mode board stays won, animations are closed every frame and
                // timeSingle counts up to a one-second pause before a new random board is dealt.
                resetAnimatorSettings();
                if (timeSingle > 1)
                {
                    // Same draw as in Awake: at least one of acceptBoard[0..7] must be true.
                    while (true)
                    {
                        int rand = Random.Range(0, 8);
                        if (data_character.acceptBoard[rand])
                        {
                            data_character.id_board_actually = rand;
                            break;

                        }
                    }
                    resetWinPlace();
                    Generate_Show();
                    // Resetting the timer makes the next won board wait its own full second.
                    timeSingle = 0;
                }
                else
                {
                    timeSingle += Time.deltaTime;
                }
            }
            else
            {
                // endArcade runs once, 1.4 seconds later, so the last pair stays visible before the
                // end panel opens.
                if (!IsInvoking("endArcade"))
                    Invoke("endArcade", 1.4f);
            }
        }
        else if (GAME_attempt == 2)
        {
            // Disabling every button while a pair is open stops a third tile from being clicked
            // during the one-second pause.
            changeButtonActive(false);
            if (time > 1)
            {
                //search for activation tiles on the screen by the user
                for (int i = 0; i < GameObject.Find("Round" + data_character.id_round_actually.ToString()).GetComponent<roundTilesController>().tiles.Count; i++)
                {
                    // Scans in tile order, so id gets the lower index of the two open tiles and
                    // id2 the higher one. The comparison below needs exactly two tiles with
                    // actually set.
                    if (GameObject.Find("Round" + data_character.id_round_actually.ToString()).GetComponent<roundTilesController>().tiles[i].GetComponent<roundTilesControllerParent>().Tiles_Click_BTN.GetComponent<roundTilesControllerParentParent>().actually)
                    {
                        if (id == -1)
                        {
                            id = i;
                        }
                        else
                        {
                            id2 = i;
                        }
                    }
                }
                //if choose tiles with the same icon, make the tiles invisible(in another words blocks), otherwise return to previous value: icon color, etc
                if (GameObject.Find("Round" + data_character.id_round_actually.ToString()).GetComponent<roundTilesController>().tiles[id].GetComponent<roundTilesControllerParent>().Tiles_Click_BTN.GetComponent<roundTilesControllerParentParent>().id_icon == GameObject.Find("Round" + data_character.id_round_actually.ToString()).GetComponent<roundTilesController>().tiles[id2].GetComponent<roundTilesControllerParent>().Tiles_Click_BTN.GetComponent<roundTilesControllerParentParent>().id_icon)
                {
                    // On music boards, a match plays the board's clip for the matched icon id
                    // through the SoundController's audio source. Other boards play sound 0.
                    if (board[data_character.id_board_actually].isMusic)
                    {
                        sound.audioPanel.clip = board[data_character.id_board_actually].audio[GameObject.Find("Round" + data_character.id_round_actually.ToString()).GetComponent<roundTilesController>().tiles[id2].GetComponent<roundTilesControllerParent>().Tiles_Click_BTN.GetComponent<roundTilesControllerParentParent>().id_icon];
                        sound.audioPanel.Play();
                    }
                    else
                    {
                        sound.Play(0);
                    }
                    // Won tiles keep winPlace until the next reset, and checkWinPlaceForButtons
                    // needs every tile won.
                    changeWinPlace(id);
                    changeWinPlace(id2);
                }
                else
                {
                    // Setting is_active to false plays the close animation and hides both icons
                    // again.
                    changeAnimatorValue(id);
                    changeAnimatorValue(id2);
                }
                // Clearing actually on both tiles means the next scan finds only newly opened
                // tiles.
                changeActually(id);
                changeActually(id2);
                id = -1;
                id2 = -1;
                time = 0;
                // One attempt is counted per compared pair, whether it matched or not.
                GAME_count_click += 1;
                changeButtonActive(true);
                GAME_attempt = 0;
            }
            else
            {
                // Keeps counting until the one-second pause is over.
                time += Time.deltaTime;
            }
        }
    }
    // change winPlace actually round
    private void changeWinPlace(int id)
    {
        GameObject.Find("Round" + data_character.id_round_actually.ToString()).GetComponent<roundTilesController>().tiles[id].GetComponent<roundTilesControllerParent>().Tiles_Click_BTN.GetComponent<roundTilesControllerParentParent>().winPlace = true;
        
    }
    // animator
    private void changeAnimatorValue(int id)
    {
        GameObject.Find("Round" + data_character.id_round_actually.ToString()).GetComponent<roundTilesController>().tiles[id].GetComponent<roundTilesControllerParent>().Tiles_Click_BTN.GetComponent<roundTilesControllerParentParent>().anim.SetBool("is_active", false);
    }
    // actually restart value 
    private void changeActually(int id)
    {
        GameObject.Find("Round" + data_character.id_round_actually.ToString()).GetComponent<roundTilesController>().tiles[id].GetComponent<roundTilesControllerParent>().Tiles_Click_BTN.GetComponent<roundTilesControllerParentParent>().actually = false;
    }
    // button active in Round
    private void changeButtonActive(bool Switch)
    {
        for (int i = 0; i < GameObject.Find("Round" + data_character.id_round_actually.ToString()).GetComponent<roundTilesController>().tiles.Count; i++)
        {
            GameObject.Find("Round" + data_character.id_round_actually.ToString()).GetComponent<roundTilesController>().tiles[i].GetComponent<roundTilesControllerParent>().Tiles_Click_BTN.GetComponent<roundTilesControllerParentParent>().GetComponent<Button>().enabled = Switch;
        }
    }
    /// <summary>
    /// Clears both the won and open flags, but only on the current round's tiles, because the
    /// lookup uses id_round_actually.
    /// </summary>
    private void resetWinPlace()
    {
        for (int i = 0; i < GameObject.Find("Round" + data_character.id_round_actually.ToString()).GetComponent<roundTilesController>().tiles.Count; i++)
        {
            GameObject.Find("Round" + data_character.id_round_actually.ToString()).GetComponent<roundTilesController>().tiles[i].GetComponent<roundTilesControllerParent>().Tiles_Click_BTN.GetComponent<roundTilesControllerParentParent>().winPlace = false;
            GameObject.Find("Round" + data_character.id_round_actually.ToString()).GetComponent<roundTilesController>().tiles[i].GetComponent<roundTilesControllerParent>().Tiles_Click_BTN.GetComponent<roundTilesControllerParentParent>().actually = false;
        }
    }
    private void resetAnimatorSettings()
    {
        for (int i = 0; i < GameObject.Find("Round" + data_character.id_round_actually.ToString()).GetComponent<roundTilesController>().tiles.Count; i++)
        {
            GameObject.Find("Round" + data_character.id_round_actually.ToString()).GetComponent<roundTilesController>().tiles[i].GetComponent<roundTilesControllerParent>().Tiles_Click_BTN.GetComponent<roundTilesControllerParentParent>().anim.SetBool("is_active", false);
        }
    }
    // checking for the next level
    private bool checkWinPlaceForButtons()
    {
        // Returns true only when every tile of the current round is won. An empty tile list also
        // returns true.
        for (int i = 0; i < GameObject.Find("Round" + data_character.id_round_actually.ToString()).GetComponent<roundTilesController>().tiles.Count; i++)
        {
            if (!GameObject.Find("Round" + data_character.id_round_actually.ToString()).GetComponent<roundTilesController>().tiles[i].GetComponent<roundTilesControllerParent>().Tiles_Click_BTN.GetComponent<roundTilesControllerParentParent>().winPlace)
            {
                return false;
            }
        }
        return true;
    }
    // normal scene
    //###################### PAUSE PANEL ####################
    public void OnOffPausePanel_BTN()
    {
        // Closing the panel re-enables Retry_BUTTON, which Retry_BTN disables while its coroutine
        // runs.
        if (PausePanel.activeSelf)
        {
            Retry_BUTTON.enabled = true;
            PausePanel.SetActive(false);
        }
        else
        {
            PausePanel.SetActive(true);
        }
    }
    //menu button
    public IEnumerator LoadScene_IE()
    {
        sound.Play(1);
        // Waits for the whole click sound to play before switching scenes. roundLoad records which
        // menu to return to, set before the loading scene opens.
        yield return new WaitForSeconds(sound.audio_list[1].length);
        if (data_character.singleArcade_SWITCH)
        {
            data_character.roundLoad = "menuSingle";
        }
        else
        {
            data_character.roundLoad = "menuArcade";
        }
        SceneManager.LoadSceneAsync("loading");
    }
    public void Return_BTN()
    {
        StartCoroutine(LoadScene_IE());
    }
    //####################### RETRY ###########################
    IEnumerator Retry_IE()
    {
        //generate random music board
        if (data_character.isMusicScene)
        {
            // The int Random.Range excludes its upper bound, so music rounds get board 4, 5, 6 or
            // 7.
            data_character.id_board_actually = Random.Range(4, 8);
        }

        resetAnimatorSettings();
        resetWinPlace();
        GAME_attempt = 0;
        // Waits one second before dealing, then toggles the pause panel closed, which re-enables
        // Retry_BUTTON.
        yield return new WaitForSeconds(1f);
        Generate_Show();
        OnOffPausePanel_BTN();
    }
    public void Retry_BTN()
    {
        sound.Play(1);
        // Stays disabled so Retry cannot be pressed again while Retry_IE is waiting.
        Retry_BUTTON.enabled = false;
        StartCoroutine(Retry_IE());
    }
    ///////////////// NEXT ////////////////////////
    public void Next_BTN()
    {
        sound.Play(1);
        GAME_attempt = 0;
        if (data_character.singleArcade_SWITCH)
        {
            while (true)
            {
                int rand = Random.Range(0, 8);
                if (data_character.acceptBoard[rand])
                {
                    data_character.id_board_actually = rand;
                    break;

                }
            }
            resetAnimatorSettings();
            resetWinPlace();
            Generate_Show();
            OnOffPausePanel_BTN();
        }
        else if (data_character.id_round_actually < 8)
        {
            // The next round plays only if it is unlocked under "Round" + board + next round. For
            // example, board 3 after round 2 reads "Round33". Otherwise nothing changes and the
            // pause panel stays open.
            if (PlayerPrefs.GetInt("Round" + data_character.id_board_actually + (data_character.id_round_actually + 1).ToString()) == 1)
            {
                resetAnimatorSettings();
                resetWinPlace();
                // The index rises only after the resets, so they clear the finished round's tiles
                // before Generate_Show deals the next round.
                data_character.id_round_actually += 1;
                Generate_Show();
                OnOffPausePanel_BTN();
            }
        }
    }
}
/// <summary>
/// Wraps the scene's background Image. Its background field must be assigned before Update calls
/// Settings.
/// </summary>
[System.Serializable]
public class ActuallyBoard
{
    public Image background;
    public ActuallyBoard()
    {

    }
    public void Settings(Sprite background)
    {
        this.background.sprite = background;
    }
}
/// <summary>
/// Holds the current round's pair count, which Update copies from the round list every frame.
/// </summary>
[System.Serializable]
public class ActuallyRound
{
    public int pairs_Count;
    public ActuallyRound()
    {

    }
    public void Settings(int pairs_Count)
    {
        this.pairs_Count = pairs_Count;
    }
}
/// <summary>
/// Per-round data. pairs_Count sets how many icon pairs Generate_ShowBoardAndRound deals.
/// </summary>
[System.Serializable]
public class Round
{
    public int id;
    public int pairs_Count;
}
/// <summary>
/// Per-board assets. Awake fills id, sprites and icon, and audio is indexed by icon id on music
/// boards.
/// </summary>
[System.Serializable]
public class Board
{
    public int id;
    public Sprite background;
    public Sprite tiles;
    [Header("Music Board")]
    public bool isMusic;
    public List<Sprite> icon = new List<Sprite>();
    public List<AudioClip> audio = new List<AudioClip>();
}
/// <summary>
/// Maximum attempt counts for two and three stars. endArcade checks Star_3 after Star_2, so three
/// stars need GAME_count_click &lt;= Star_3.
/// </summary>
[System.Serializable]
public class RoundStarEndPanel
{
    public int Star_3;
    public int Star_2;
}
