// The host: a stand-in for the scenes that Unity's editor saves, and for the end panel's animation.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// One builder a scene: the objects that the scene's scripts read, with the names they find, the
/// inspector's fields, and each button wired to its handler, as the editor's listeners are. Art
/// and sound are blank placeholders from Resources.
/// </summary>
public static class Scenes
{
    /// <summary>The pairs of rounds 0 to 8: round r deals from the 3 + r pictures that the rounds
    /// before it unlock with one star each.</summary>
    public static readonly int[] pairs = { 3, 4, 5, 6, 7, 8, 9, 10, 11 };
    /// <summary>The arcade menu's tiles, in their order, by board id.</summary>
    static readonly int[] boardOrder = { 4, 2, 5, 3, 1, 0, 6, 7 };
    /// <summary>
    /// A dimmed colour at 60 percent alpha, used as noactiveBTN for the single-player boards, as
    /// the album's no_visible colour and as the end panel's second colour; Host.Screen prints any
    /// image colour other than white, so a dimmed image shows its values.
    /// </summary>
    static readonly Color grey = new Color(0.4f, 0.4f, 0.4f, 0.6f);

    /// <summary>
    /// Maps each scene name to its builder; Engine.Load matches the name in any case, clears the
    /// old scene's roots that aren't kept, then runs the builder. Assigning by index replaces an
    /// earlier entry, so calling this again after Engine.Reset, as Host.Start does, does not throw.
    /// </summary>
    public static void Register()
    {
        Engine.scenes["intro"] = Intro;
        Engine.scenes["menuMain"] = MenuMain;
        Engine.scenes["loading"] = Loading;
        Engine.scenes["menuArcade"] = MenuArcade;
        Engine.scenes["chooseLevel"] = ChooseLevel;
        Engine.scenes["menuSingle"] = MenuSingle;
        Engine.scenes["album"] = Album;
        Engine.scenes["options"] = Options;
        Engine.scenes["gameArcade"] = GameArcade;
    }

    /// <summary>
    /// The first scene that Host.Start loads; its SoundFx object holds both named sources and also
    /// carries the dont component.
    /// </summary>
    static void Intro()
    {
        Make("Intro").AddComponent<intro>();
        Picture("Logo", null, "UI/logo");
        GameObject fx = Make("SoundFx");
        SoundFxManager manager = fx.AddComponent<SoundFxManager>();
        manager.endSounds = Source("EndSounds", fx, "Sounds/end");
        manager.buttonClickSound = Source("ButtonClickSound", fx, "Sounds/click");
        fx.AddComponent<dont>();
    }

    static void MenuMain()
    {
        menuMainController menu = Camera().AddComponent<menuMainController>();
        menu.sound = Click();
        Picture("Background", null, "UI/background");
        Make("Cloud1").AddComponent<cloudAnim>();
        Make("Cloud2").AddComponent<cloudAnim>();
        // Arcade calls changeSingleArcade(false) before loadScene_BTN within one click; each label
        // is a child of its button, and the three Texts go to the translate list below.
        Text arcade = Label("ArcadeText", Tap("Arcade", null, () => { menu.changeSingleArcade(false); menu.loadScene_BTN("menuArcade"); }).gameObject);
        Text single = Label("SingleText", Tap("Single", null, () => menu.loadScene_BTN("menuSingle")).gameObject);
        Text album = Label("AlbumText", Tap("Album", null, () => menu.loadScene_BTN("album")).gameObject);
        Tap("Settings", null, menu.SettingsPanel_BTN);
        Tap("Quit", null, menu.quit_BTN);
        Tap("ProVersion", null, menu.memoProLink_BTN);
        Tap("MoreGames", null, menu.littleAplleLink_BTN);

        menu.panelQuit = Picture("QuitPanel", null, "UI/panel").gameObject;
        Tap("Yes", menu.panelQuit, menu.yesQuit);
        Tap("No", menu.panelQuit, menu.noQuit);

        OptionsPanelSettings options = menu.optionsPanel;
        // Index 0 is the shade and index 1 the panel, under which the page buttons, their
        // containers and CloseOptions hang.
        options.Panels = new[] { Picture("OptionsShade", null, "UI/shade").gameObject, Picture("OptionsPanel", null, "UI/panel").gameObject };
        GameObject panel = options.Panels[1];
        string[] pages = { "LanguagePage", "SoundPage", "ResetPage" };
        for (int i = 0; i < 3; i++)
        {
            // The loop variable is copied so each lambda keeps its own index; capturing i itself
            // would give every page button the 3 left after the loop.
            int page = i;
            Tap(pages[i], panel, () => menu.SwitchPanel(page));
            // Containers are named by replacing "Page" with "s": LanguagePage gives Languages,
            // SoundPage Sounds, ResetPage Resets.
            options.PanelsOptions[i] = Make(pages[i].Replace("Page", "s"), panel);
        }
        Tap("CloseOptions", panel, menu.ReturnMainMenu_BTN);
        string[] languages = { "English", "French", "German", "Polish", "Spanish" };
        for (int i = 0; i < languages.Length; i++)
        {
            // Copied as for the pages, so English calls changeLanguage(0) and Spanish
            // changeLanguage(4).
            int language = i;
            Button toggle = Tap(languages[i], options.PanelsOptions[0], () => menu.changeLanguage(language));
            // Toggles are added in the order of languages, so toggle i sits on the button that
            // calls changeLanguage(i).
            options.language_TOOGLE.Add(toggle.gameObject.AddComponent<Toggle>());
        }
        options.sound_IMG = Tap("SoundSwitch", options.PanelsOptions[1], menu.OnOffSound).GetComponent<Image>();
        // Index 0 is the on sprite and index 1 the off sprite.
        options.soundOnOff_IMG = new[] { Art("UI/sound_on"), Art("UI/sound_off") };
        // The five labels go in this order: the three menu labels, then the two texts on the reset
        // page.
        menu.translate.object_to_translate = new List<Text> { arcade, single, album,
            Label("ResetWarning", options.PanelsOptions[2]), Label("ResetHold", options.PanelsOptions[2]) };
        // The reset button has an EventTrigger and no Button, so Host.Tap finds nothing on it;
        // "hold ResetButton 3" in Host.Do calls StartClickToResetSettings_BTN, runs three
        // simulated seconds, then StopClickToResetSettings_BTN.
        EventTrigger reset = Picture("ResetButton", options.PanelsOptions[2], "UI/reset").gameObject.AddComponent<EventTrigger>();
        reset.pointerDown = menu.StartClickToResetSettings_BTN;
        reset.pointerUp = menu.StopClickToResetSettings_BTN;
    }

    static void Loading()
    {
        Picture("LoadingBackground", null, "UI/background");
        // The bar is an Image; Host.Screen prints its fill as a percent while below 1, so 0.42
        // shows as 42%.
        Make("Loading").AddComponent<_loading>().loadingScree_SCROLLBAR = Picture("LoadingBar", null, "UI/bar");
    }

    static void MenuArcade()
    {
        menuController menu = Camera().AddComponent<menuController>();
        menu.sound = Click();
        Picture("Background", null, "UI/background");
        menu.instantiate_GAMEOBJECT = Make("Boards");
        for (int i = 0; i < boardOrder.Length; i++)
        {
            // Tiles take their ids in boardOrder and sit 300 apart: the first, board 4, at -1050,
            // the last, board 7, at 300 * 7 - 1050 = 1050.
            menu.boardsettings.Add(new BoardSetting { id_board = boardOrder[i], color_TXT = Colour(boardOrder[i]), pos_X = 300 * i - 1050 });
        }

        // The tile is built whole, then Engine.Prefab takes it out of the roots; Engine.Load
        // awakens only the roots left once the builder ends, so this template and its children
        // never get Awake, and instance_PREFAB holds it for the scripts to copy.
        GameObject tile = Make("BoardTile");
        tile.AddComponent<RectTransform>();
        menuBoardController board = tile.AddComponent<menuBoardController>();
        tile.AddComponent<Image>().sprite = Art("UI/board_frame");
        tile.AddComponent<Button>().onClick.AddListener(board.OnClick);
        board.background_IMG = Picture("Background", tile, null);
        board.tiles_IMG = Picture("Tiles", tile, null);
        board.nameBoard_TXT = Label("Name", tile);
        board.star_IMG = Picture("Star", tile, null);
        board.active_Star_SPRITE = Art("UI/star");
        board.noActive_Star_SPRITE = Art("UI/star_empty");
        board.sound = Click();
        menu.instance_PREFAB = Engine.Prefab(tile);

        menu.button_BTN = Tap("MusicBoard", null, menu.PlayMusic_BTN);
        // Lock and MusicStar are children of the MusicBoard button.
        menu.Lock_IMG = Picture("Lock", menu.button_BTN.gameObject, "UI/lock").gameObject;
        menu.star_IMG = Picture("MusicStar", menu.button_BTN.gameObject, null);
        menu.active_Star_SPRITE = Art("UI/star");
        menu.noActive_Star_SPRITE = Art("UI/star_empty");
        menu.howManyStarForBoard_TXT = Label("FullBoards", null);
        Tap("Return", null, menu.Return_BTN);
    }

    static void ChooseLevel()
    {
        chooseRoundController choose = Camera().AddComponent<chooseRoundController>();
        choose.sound = Click();
        Picture("Background", null, "UI/background");
        choose.nameboard_TXT = Label("BoardName", null);
        for (int i = 0; i < 9; i++)
        {
            // One entry per board id 0 to 8; only id 8 gets a name, "MUSIC".
            choose.boardController.Add(new BoardController { color = Colour(i), name_board_TXT = i == 8 ? "MUSIC" : "" });
        }
        Tap("Return", null, choose.Return_BTN);
        for (int r = 0; r < 9; r++)
        {
            // Names count from 1 while id_round counts from 0: Level1 is round 0, Level9 round 8.
            GameObject level = Make("Level" + (r + 1));
            chooseRoundBTNController button = level.AddComponent<chooseRoundBTNController>();
            level.AddComponent<Image>();
            level.AddComponent<Button>().onClick.AddListener(button.OnClick);
            button.id_round = r;
            button.sound = Click();
            button.lvl_TXT = Label("Level" + (r + 1) + "Number", level);
            // starPanel slots 0 to 2 hold the button's Star1 to Star3 children.
            for (int s = 0; s < 3; s++) button.starPanel[s] = Picture("Level" + (r + 1) + "Star" + (s + 1), level, null).gameObject;
            button.background_round = new Background_Round { disabled = Art("UI/level_locked"), old = Art("UI/level_done"), actually = Art("UI/level_open") };
            button.background_star = new Background_Star { old = Art("UI/star_done_empty"), actually = Art("UI/star_empty"), Star = Art("UI/star") };
        }
    }

    static void MenuSingle()
    {
        menuSingleController menu = Camera().AddComponent<menuSingleController>();
        menu.sound = Click();
        Picture("Background", null, "UI/background");
        menu.translate.object_to_translate.Add(Label("PairsText", null));
        Tap("Play", null, menu.Play_BTN);
        Tap("Return", null, menu.Return_BTN);
        // Eight boards, ids 0 to 7; unlike chooseLevel there is no board 8 here.
        for (int id = 0; id < 8; id++)
        {
            // Tap gets no handler because the choice component does not exist yet; Accept_BTN is
            // wired right after it is added.
            Button board = Tap("Board" + id, null, null);
            menuSingleBoard_BTN choice = board.gameObject.AddComponent<menuSingleBoard_BTN>();
            board.onClick.AddListener(choice.Accept_BTN);
            choice.id = id;
            choice.action_btn = board.gameObject;
            choice.accept_IMG = Picture("Board" + id + "Tick", board.gameObject, "UI/tick");
            choice.activeBTN = Color.white;
            choice.noactiveBTN = grey;
            choice.sound = Click();
        }
        for (int r = 0; r < 9; r++)
        {
            // Wired after the fact, as for the boards, with ChangeRound.
            Button round = Tap("Round" + (r + 1), null, null);
            menuSingleRound_BTN choice = round.gameObject.AddComponent<menuSingleRound_BTN>();
            round.onClick.AddListener(choice.ChangeRound);
            choice.id_round = r;
            choice.accept_IMG = Picture("Round" + (r + 1) + "Tick", round.gameObject, "UI/tick");
            // Each round's label shows its pair count: Round1Pairs reads 3 and Round9Pairs reads
            // 11.
            Label("Round" + (r + 1) + "Pairs", round.gameObject).text = pairs[r].ToString();
        }
    }

    static void Album()
    {
        albumController album = Camera().AddComponent<albumController>();
        album.sound = Click();
        album.visible = Color.white;
        album.no_visible = grey;
        Picture("Background", null, "UI/background");
        // Nine boards; Clips fills only boards 4 to 7, so the other boards' audio lists are empty.
        for (int b = 0; b < 9; b++)
        {
            int board = b;
            album.board.Add(new albumController.Board { audio = Clips(b) });
            Tap("Board" + b, null, () => album.changeIdBoard_OnClick(board));
        }
        for (int i = 0; i < 30; i++)
        {
            int icon = i;
            // Each slot has a child "image" holding a button also named "Image", so a tap names
            // the path, as in "Slot0/image/Image".
            GameObject slot = Make("Slot" + i);
            slot.AddComponent<albumControllerIconSlot>();
            // The button's listener calls playSound with the slot's index, copied as above.
            Tap("Image", Make("image", slot), () => album.playSound(icon));
            album.slot_icon.Add(slot);
        }
        Tap("Return", null, album.Return_BTN);
    }

    static void Options()
    {
        // This scene's object is Buttons rather than a camera, so no SOUNDMANAGER source is made
        // here.
        buttonsControlls buttons = Make("Buttons").AddComponent<buttonsControlls>();
        Picture("Background", null, "UI/background");
        string[] pages = { "ScenesPanel", "SoundPanel", "InfoPanel" };
        for (int i = 0; i < 3; i++)
        {
            // Page1 to Page3 call goTo with 3 to 5; the code is copied for the same reason as the
            // loop copies above.
            int code = 3 + i;
            Tap("Page" + (i + 1), null, () => buttons.goTo(code));
            buttons.panels_List.Add(Picture(pages[i], null, "UI/panel").gameObject);
        }
        // The other codes go by panel: 0, 1 and 9 on ScenesPanel, 6 and 7 on SoundPanel, 2 on
        // InfoPanel.
        GoTo(buttons, "Menu", 0, buttons.panels_List[0]);
        GoTo(buttons, "Options", 1, buttons.panels_List[0]);
        GoTo(buttons, "Arcade", 9, buttons.panels_List[0]);
        buttons.musicBtn = GoTo(buttons, "Music", 6, buttons.panels_List[1]).GetComponent<Image>();
        buttons.soundsBtn = GoTo(buttons, "Sounds", 7, buttons.panels_List[1]).GetComponent<Image>();
        // Order is music off, music on, sounds off, sounds on.
        buttons.MusicSoundsIcons = new[] { Art("UI/music_off"), Art("UI/music_on"), Art("UI/sounds_off"), Art("UI/sounds_on") };
        GoTo(buttons, "Link", 2, buttons.panels_List[2]);
    }

    static void GameArcade()
    {
        roundController game = Camera().AddComponent<roundController>();
        game.sound = Click();
        // The match clip goes in front, so this list is match, then click.
        game.sound.audio_list.Insert(0, Clip("Sounds/match"));
        game.actuallyBoard.background = Picture("Background", null, null);
        game.sound_ICON = Art("UI/sound_tile");
        Source("SOUNDMANAGER_FORMUSICSCENE", null, null);
        for (int b = 0; b < 9; b++)
        {
            // Boards 4 to 7 are marked isMusic, the same range that Clips fills.
            game.board.Add(new Board { isMusic = b >= 4 && b <= 7, audio = Clips(b) });
        }
        for (int r = 0; r < 9; r++)
        {
            game.round.Add(new Round { pairs_Count = pairs[r] });
            // Worked: round 0 has 3 pairs, so Star_3 is 5 and Star_2 is 8; round 8 has 11 pairs,
            // giving 13 and 24.
            game.howManyStarEnd.Add(new RoundStarEndPanel { Star_3 = pairs[r] + 2, Star_2 = 2 * pairs[r] + 2 });
            // Containers are named Round0 to Round8, counting from 0, unlike menuSingle's Round1
            // to Round9 buttons.
            roundTilesController tiles = Make("Round" + r).AddComponent<roundTilesController>();
            // Two cards a pair: 6 cards in round 0, 22 in round 8.
            for (int t = 0; t < 2 * pairs[r]; t++)
            {
                // Each card is an image whose child Tile t takes the click; these names repeat
                // across rounds, so a tap names the path, as in "Round0/Card0/Tile0".
                GameObject card = Picture("Card" + t, tiles.gameObject, null).gameObject;
                GameObject click = Make("Tile" + t, card);
                roundTilesControllerParentParent tile = click.AddComponent<roundTilesControllerParentParent>();
                click.AddComponent<Image>();
                // Host.Screen shows a tile as open while this Animator's is_active bool is true.
                click.AddComponent<Animator>();
                click.AddComponent<Button>().onClick.AddListener(tile.OnClick);
                // The two components point at each other: the child's instanceTiles_BTN is the
                // card's component, whose Tiles_Click_BTN is the child.
                tile.instanceTiles_BTN = card.AddComponent<roundTilesControllerParent>();
                tile.instanceTiles_BTN.Tiles_Click_BTN = click;
                tiles.tiles.Add(card);
            }
        }

        Tap("Pause", null, game.OnOffPausePanel_BTN);
        game.PausePanel = Picture("PausePanel", null, "UI/panel").gameObject;
        // Resume calls the same handler as Pause.
        Tap("Resume", game.PausePanel, game.OnOffPausePanel_BTN);
        game.Retry_BUTTON = Tap("Retry", game.PausePanel, game.Retry_BTN);
        game.PausePanel_NextLevel_BTN = Tap("Next", game.PausePanel, game.Next_BTN).gameObject;
        Tap("Return", game.PausePanel, game.Return_BTN);

        game.EndPanel = Picture("EndPanel", null, "UI/panel").gameObject;
        // Three components share the end panel; StarAnimation's stars is the
        // roundEndControllerParent, so its timed events reach PrintEvent, and end and stars both
        // hold game.
        roundEndController end = game.EndPanel.AddComponent<roundEndController>();
        roundEndControllerParent stars = game.EndPanel.AddComponent<roundEndControllerParent>();
        game.EndPanel.AddComponent<StarAnimation>().stars = stars;
        end.roundcontroller = stars.roundcontroller = game;
        end.roundendcontrollerparent = stars;
        end.sound = Click();
        // Replaces stars.sound's clip list with the three star clips.
        stars.sound.audio_list = new List<AudioClip> { Clip("Sounds/star1"), Clip("Sounds/star2"), Clip("Sounds/star3") };
        stars.sound_IMG = Art("UI/sound_picture");
        // Index 0 is white and index 1 grey.
        stars.end_panel_Settings.color_white_gray = new[] { Color.white, grey };
        for (int s = 0; s < 3; s++)
        {
            // Slot s holds the Picture, Star and Sparkles objects numbered s + 1.
            stars.end_panel_Settings.array_elements_Settings[s] = new End_Panel.Array_Elements
            {
                picture = Picture("Picture" + (s + 1), game.EndPanel, null),
                star_GOBIECT = Picture("Star" + (s + 1), game.EndPanel, "UI/star").gameObject,
                particles_GOBIECT = Picture("Sparkles" + (s + 1), game.EndPanel, "UI/sparkles").gameObject,
            };
        }
        Tap("EndMenu", game.EndPanel, end.Menu_OnClick);
        Tap("EndRetry", game.EndPanel, end.Retry_OnClick);
        Tap("EndNext", game.EndPanel, end.Next_OnClick);

        // A second buttonsControlls for the game: Settings, at the root, calls goTo(8), and
        // Options inside SettingsMenu calls goTo(1).
        buttonsControlls buttons = Make("Buttons").AddComponent<buttonsControlls>();
        buttons.panels_List.Add(Picture("SettingsMenu", null, "UI/panel").gameObject);
        GoTo(buttons, "Settings", 8, null);
        GoTo(buttons, "Options", 1, buttons.panels_List[0]);
    }

    /// <summary>The camera that holds the scene's controller, beside the menus' sound source.</summary>
    static GameObject Camera()
    {
        // Every scene built through Camera() gets a root source named SOUNDMANAGER, made before
        // the camera.
        Source("SOUNDMANAGER", null, null);
        return Make("Main Camera");
    }

    static GameObject Make(string name, GameObject parent = null)
    {
        GameObject go = new GameObject(name);
        // Without a parent the object stays a root, which Engine.Load awakens and clears on the
        // next scene change unless it is kept.
        if (parent != null) go.transform.SetParent(parent.transform);
        return go;
    }

    static Image Picture(string name, GameObject parent, string art)
    {
        Image image = Make(name, parent).AddComponent<Image>();
        // Null art leaves the sprite null, which Host.Screen prints as "[]".
        image.sprite = art == null ? null : Art(art);
        return image;
    }

    static Text Label(string name, GameObject parent)
    {
        return Make(name, parent).AddComponent<Text>();
    }

    static Button Tap(string name, GameObject parent, Action onClick)
    {
        // Every button is a Picture with the button art plus a Button, which is what Host.Tap
        // needs; a null onClick adds no listener, for callers that wire their own.
        Button button = Picture(name, parent, "UI/button").gameObject.AddComponent<Button>();
        if (onClick != null) button.onClick.AddListener(onClick);
        return button;
    }

    static Button GoTo(buttonsControlls buttons, string name, int code, GameObject parent)
    {
        // code is a parameter, so each lambda keeps its own value.
        return Tap(name, parent, () => buttons.goTo(code));
    }

    static AudioSource Source(string name, GameObject parent, string clip)
    {
        AudioSource source = Make(name, parent).AddComponent<AudioSource>();
        // A null clip leaves the source without one.
        source.clip = clip == null ? null : Clip(clip);
        return source;
    }

    static SoundController Click()
    {
        // Each caller gets its own SoundController, but Resources.Load caches by type and path, so
        // all of them share one click clip.
        return new SoundController { audio_list = new List<AudioClip> { Clip("Sounds/click") } };
    }

    static Sprite Art(string path)
    {
        // Resources here builds a blank asset named after the path and caches it, so this never
        // returns null.
        return Resources.Load<Sprite>(path);
    }

    static AudioClip Clip(string path)
    {
        return Resources.Load<AudioClip>(path);
    }

    /// <summary>A clip for each of a music board's 30 pictures; other boards have none.</summary>
    static List<AudioClip> Clips(int board)
    {
        List<AudioClip> clips = new List<AudioClip>();
        // The range test is part of the loop condition, so other boards get no clips; board 5 gets
        // Sounds/5/0 to Sounds/5/29.
        for (int i = 0; board >= 4 && board <= 7 && i < 30; i++) clips.Add(Clip("Sounds/" + board + "/" + i));
        return clips;
    }

    static Color Colour(int board)
    {
        // Red rises and blue falls by 0.1 per board: board 0 is (0, 0.5, 1), board 8 is (0.8, 0.5,
        // 0.2).
        return new Color(0.1f * board, 0.5f, 1f - 0.1f * board);
    }
}

/// <summary>
/// The end panel's star animation, as Unity's Animator plays it: as the stars appear after the
/// panel opens, its events call PrintEvent(0) to PrintEvent(2).
/// </summary>
public class StarAnimation : MonoBehaviour
{
    public roundEndControllerParent stars;
    /// <summary>
    /// Seconds of Update since the panel was last enabled.
    /// </summary>
    private float shown;

    void OnEnable()
    {
        // Reset on each enable, so reopening the end panel plays all three events again.
        shown = 0;
    }

    void Update()
    {
        for (int i = 0; i < 3; i++)
        {
            // Star i is due at 1.5, 1.8 and 2.1 seconds.
            float at = 1.5f + 0.3f * i;
            // The test compares the time before and after this frame, so each threshold fires once
            // per enable, in the frame that crosses it; with 0.02 second frames star 0 fires at
            // about the 75th Update.
            if (shown < at && shown + Time.deltaTime >= at) stars.PrintEvent(i);
        }
        // Added after the checks, so the next frame compares from this frame's end.
        shown += Time.deltaTime;
    }
}
