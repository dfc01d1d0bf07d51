/*
 * Drives the game's menus through the engine host and checks what they show and save. The
 * constructor resets the world before each fact. Each fact taps named objects with World.Go or
 * Host.Tap and advances the clock with Engine.Run. It then checks the active scene, UI text,
 * sprite names, colours, audio volume and PlayerPrefs values.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
    /// <summary>
    /// xUnit builds a new instance for every fact, so World.Start runs before each one.
    /// </summary>
    public MenuTests()
    {
        World.Start();
    }

    [Fact]
    public void The_intro_holds_then_the_main_menu_opens_in_the_saved_language()
    {
        Host.Start();
        // The language is set after Host.Start but before the menu opens; the last assertion
        // expects language 2 to give the German label.
        PlayerPrefs.SetInt("id_language", 2);
        Engine.Run(3.4f);
        // Still on the intro at 3.4 seconds and on the main menu by 3.6 seconds, so the intro ends
        // between them.
        Assert.Equal("intro", World.Scene());
        Engine.Run(0.2f);
        Assert.Equal("menuMain", World.Scene());
        Assert.Equal("Arcade Spiel", World.Get<Text>("ArcadeText").text);
    }

    [Fact]
    public void A_first_launch_sets_up_every_board_and_a_later_launch_keeps_the_progress()
    {
        // No step of this fact sets these keys, so they are the values in place at its start;
        // GetInt gives 0 for a missing key, which is why Star88 is checked with HasKey.
        Assert.Equal(1, PlayerPrefs.GetInt("Round80"));
        Assert.Equal(0, PlayerPrefs.GetInt("Round81"));
        Assert.Equal(1, PlayerPrefs.GetInt("Icon82"));
        Assert.Equal(0, PlayerPrefs.GetInt("Icon83"));
        Assert.True(PlayerPrefs.HasKey("Star88"));
        Assert.Equal(1, PlayerPrefs.GetInt("Audio"));

        // Changes a star and the sound setting, then reloads menuMain to check that opening it
        // again keeps both and applies Audio 0 as volume 0.
        data_character.PlayerPrefs_ChangeStar(0, 0, 3);
        PlayerPrefs.SetInt("Audio", 0);
        UnityEngine.SceneManagement.SceneManager.LoadScene("menuMain");
        Engine.Run(1f);
        Assert.Equal(3, PlayerPrefs.GetInt("Star00"));
        Assert.Equal(0, PlayerPrefs.GetInt("Audio"));
        Assert.Equal(0f, AudioListener.volume);
    }

    [Fact]
    public void The_main_menu_opens_the_album_through_loading_asks_before_quitting_and_opens_links()
    {
        // World.Printed captures console output; the stub's Application.OpenURL prints "Opens "
        // followed by the address, which is what these assertions match.
        string printed = World.Printed(() => World.Go("ProVersion", "MoreGames"));
        Assert.Contains("Opens https://play.google.com/store/apps/details?id=com.example.MatchingForKidsPro", printed);
        Assert.Contains("Opens https://play.google.com/store/apps/developer?id=Example+Studio", printed);

        World.Go("Quit");
        Assert.NotNull(GameObject.Find("QuitPanel"));
        World.Go("No");
        Assert.Null(GameObject.Find("QuitPanel"));
        // The stub's Application.Quit ends by calling Engine.Quit, so quit staying false shows
        // that No closed the panel without quitting.
        Assert.False(Engine.quit);

        // Tapped with Host.Tap and timed by hand so the loading scene shows between them: loading
        // at 0.5 seconds, album by 2.5 seconds.
        Host.Tap("Album");
        Engine.Run(0.5f);
        Assert.Equal("loading", World.Scene());
        Engine.Run(2f);
        Assert.Equal("album", World.Scene());
        World.Go("Return");
        World.Go("Quit", "Yes");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void The_options_panel_opens_its_pages_and_changes_language_and_sound()
    {
        Assert.Null(GameObject.Find("OptionsPanel"));
        World.Go("Settings", "French");
        Assert.Equal("Jeu d'arcade", World.Get<Text>("ArcadeText").text);
        World.Go("SoundPage");
        // On the sound page the English language button is no longer found among the active
        // objects.
        Assert.Null(GameObject.Find("English"));
        Assert.Equal("UI/sound_on", World.Get<Image>("SoundSwitch").sprite.name);
        World.Go("SoundSwitch");
        Assert.Equal("UI/sound_off", World.Get<Image>("SoundSwitch").sprite.name);
        Assert.Equal(0, PlayerPrefs.GetInt("Audio"));
        Assert.Equal(0f, AudioListener.volume);
        // A second switch restores volume 1, and CloseOptions then closes the panel.
        World.Go("SoundSwitch", "CloseOptions");
        Assert.Equal(1f, AudioListener.volume);
        Assert.Null(GameObject.Find("OptionsPanel"));
    }

    [Fact]
    public void Holding_reset_five_seconds_wipes_the_progress_and_letting_go_early_keeps_it()
    {
        data_character.PlayerPrefs_ChangeStar(3, 4, 2);
        // Holds of 4.9 and 5.1 seconds fall on either side of the five-second limit: the star
        // saved for board 3, round 4 stays 2 after the short hold and drops to 0 after the long
        // one.
        World.Go("Settings", "ResetPage", "hold ResetButton 4.9");
        Assert.Equal(2, PlayerPrefs.GetInt("Star34"));
        World.Go("hold ResetButton 5.1");
        Assert.Equal(0, PlayerPrefs.GetInt("Star34"));
    }

    [Fact]
    public void Loading_fills_its_bar_and_opens_the_asked_scene_after_two_seconds()
    {
        Host.Tap("Single");
        Engine.Run(0.3f);
        // 0.3 seconds after the tap the bar is still empty; at 2.3 seconds it is partway; by 2.6
        // seconds menuSingle has opened.
        Assert.Equal(0f, World.Get<Image>("LoadingBar").fillAmount);
        Engine.Run(2f);
        Assert.Equal("loading", World.Scene());
        Assert.InRange(World.Get<Image>("LoadingBar").fillAmount, 0.05f, 0.95f);
        Engine.Run(0.3f);
        Assert.Equal("menuSingle", World.Scene());
    }

    [Fact]
    public void An_ad_shows_on_the_second_fourth_and_seventh_load_and_the_count_is_saved()
    {
        string ads = "";
        // Odd loads go to the album and even ones return, so loads 1 to 7 alternate between two
        // scenes. The number of each load whose output has the ad line is appended, giving "247".
        for (int load = 1; load <= 7; load++)
        {
            string printed = World.Printed(() => World.Go(load % 2 == 1 ? "Album" : "Return"));
            ads += printed.Contains("An ad is shown") ? load.ToString() : "";
        }
        Assert.Equal("247", ads);
        Assert.Equal(7, PlayerPrefs.GetInt("lpReklamMemo"));
    }

    [Fact]
    public void The_arcade_menu_shows_each_board_and_its_star_and_keeps_music_locked()
    {
        World.Fill(2);
        World.Go("Arcade");
        Assert.Equal("menuArcade", World.Scene());
        Assert.Equal("FRUITS", World.Get<Text>("Board1/Name").text);
        Assert.Equal("Board_[Background&&Icons&&Tiles]/2/tiles", World.Get<Image>("Board1/Tiles").sprite.name);
        Assert.Equal("UI/star", World.Get<Image>("Board1/Star").sprite.name);
        Assert.Equal("UI/star_empty", World.Get<Image>("Board0/Star").sprite.name);
        Assert.Equal("1 / 8", World.Get<Text>("FullBoards").text);
        // With one board of eight full, the lock stays and Host.Tap returns false for the music
        // board.
        Assert.NotNull(GameObject.Find("Lock"));
        Assert.False(Host.Tap("MusicBoard"));
        World.Go("Return");
        Assert.Equal("menuMain", World.Scene());
    }

    [Fact]
    public void The_music_board_opens_once_all_eight_boards_are_full()
    {
        // Fills boards 0 to 7, which the arcade menu should count as 8 / 8.
        for (int board = 0; board < 8; board++) World.Fill(board);
        World.Go("Arcade");
        Assert.Equal("8 / 8", World.Get<Text>("FullBoards").text);
        Assert.Null(GameObject.Find("Lock"));
        World.Go("MusicBoard");
        Assert.Equal("chooseLevel", World.Scene());
        Assert.Equal("MUSIC", World.Get<Text>("BoardName").text);
    }

    [Fact]
    public void The_level_list_shows_locked_open_and_done_rounds_with_their_stars()
    {
        // Round progress and two stars are saved for board 1. Level1 should then show as done with
        // its second star filled and its third empty. Level2 should be open, and Level3 locked
        // with no stars shown.
        data_character.PlayerPrefs_ChangeRound(1, 1);
        data_character.PlayerPrefs_ChangeStar(1, 0, 2);
        World.Go("Arcade", "Board4");
        Assert.Equal("HOUSEHOLD", World.Get<Text>("BoardName").text);
        Assert.Equal(new Color(0.1f, 0.5f, 0.9f), World.Get<Text>("BoardName").color);
        Assert.Equal("UI/level_done", World.Get<Image>("Level1").sprite.name);
        Assert.Equal("UI/star", World.Get<Image>("Level1Star2").sprite.name);
        Assert.Equal("UI/star_done_empty", World.Get<Image>("Level1Star3").sprite.name);
        Assert.Equal("UI/level_open", World.Get<Image>("Level2").sprite.name);
        Assert.Equal("UI/level_locked", World.Get<Image>("Level3").sprite.name);
        Assert.Null(GameObject.Find("Level3Star1"));
        Assert.False(Host.Tap("Level3"));
        World.Go("Return");
        Assert.Equal("menuArcade", World.Scene());
    }

    [Fact]
    public void The_single_menu_chooses_boards_and_a_round_and_a_locked_round_drops_a_board()
    {
        World.Go("Single", "Play");
        Assert.Equal("menuSingle", World.Scene());
        World.Go("Board3");
        Assert.True(World.Get<Image>("Board3Tick").enabled);
        World.Go("Round2");
        // Choosing Round2 clears board 3 from acceptBoard and its tick, and a later tap on Board3
        // is refused, while Round2 stays ticked.
        Assert.False(data_character.acceptBoard[3]);
        Assert.False(World.Get<Image>("Board3Tick").enabled);
        Assert.False(Host.Tap("Board3"));
        Assert.True(World.Get<Image>("Round2Tick").enabled);
    }

    [Fact]
    public void The_album_shows_won_pictures_bright_plays_a_music_picture_and_changes_board()
    {
        World.Go("Album");
        // Slot 2 is white and slot 3 is tinted and refuses a tap. After ChangeIcons(1, 3) and a
        // switch to board 1, slot 3 turns white and shows that board's icon.
        Assert.Equal(Color.white, World.Get<Image>("Slot2/image/Image").color);
        Assert.NotEqual(Color.white, World.Get<Image>("Slot3/image/Image").color);
        Assert.False(Host.Tap("Slot3/image/Image"));
        World.Go("Slot2/image/Image");
        Assert.Equal("Sounds/4/2", World.Get<AudioSource>("SOUNDMANAGER").clip.name);
        data_character.PlayerPrefs_ChangeIcons(1, 3);
        World.Go("Board1");
        Assert.Equal("Board_[Background&&Icons&&Tiles]/1/Icons/3", World.Get<Image>("Slot3/image/Image").sprite.name);
        Assert.Equal(Color.white, World.Get<Image>("Slot3/image/Image").color);
        World.Go("Return");
        Assert.Equal("menuMain", World.Scene());
    }

    [Fact]
    public void The_options_scene_switches_pages_music_and_sounds_and_changes_scene()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene("options");
        // The stub's SceneManager.LoadScene only loads at the end of the frame, so a short run is
        // needed before checking the options scene.
        Engine.Run(0.1f);
        Assert.Null(GameObject.Find("ScenesPanel"));
        World.Go("Music", "Sounds");
        Assert.Equal("UI/music_on", World.Get<Image>("Music").sprite.name);
        Assert.Equal("UI/sounds_on", World.Get<Image>("Sounds").sprite.name);
        Assert.Equal(1, PlayerPrefs.GetInt("checkMusicSave"));
        Assert.Equal(1, PlayerPrefs.GetInt("checkSoundsSave"));
        Assert.Contains("Sample+Studio", World.Printed(() => World.Go("Page3", "Link")));
        World.Go("Page1");
        Assert.Null(GameObject.Find("Music"));
        World.Go("Arcade");
        Assert.Equal("menuArcade", World.Scene());
    }
}
