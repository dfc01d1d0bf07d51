/*
 * Tests the memory-matching round by driving scenes through World, Host and Engine and checking
 * dealing, matching, stars, saved progress, pause actions, the music board and single games. Every
 * test begins from World.Start, reaches a round with World.Go over named objects, and reads the
 * board through Pairs and Open. The assertions check scene objects, the static counters of
 * roundController and data_character, and PlayerPrefs keys. The seconds passed to Engine.Run
 * bracket the delays the round keeps, such as how long a missed pair stays face up.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RoundTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so every test starts after its own World.Start.
    /// </summary>
    public RoundTests()
    {
        World.Start();
    }

    /// <summary>The tiles of the round not yet matched, by their picture, as a player who has
    /// seen them all.</summary>
    static List<string[]> Pairs()
    {
        Dictionary<int, List<string>> pictures = new Dictionary<int, List<string>>();
        // The scan stops at the first missing TileN, so tiles must be numbered without gaps from
        // Tile0.
        for (int t = 0; GameObject.Find("Tile" + t) != null; t++)
        {
            roundTilesControllerParentParent tile = World.Get<roundTilesControllerParentParent>("Tile" + t);
            // Matched tiles are skipped, so once everything is matched the result is an empty
            // list.
            if (tile.winPlace) continue;
            // Grouping by id_icon turns each list into the tiles sharing one picture, which is
            // normally two.
            if (!pictures.ContainsKey(tile.id_icon)) pictures[tile.id_icon] = new List<string>();
            pictures[tile.id_icon].Add("Tile" + t);
        }
        return pictures.Values.Select(pair => pair.ToArray()).ToList();
    }

    /// <summary>Tries two tiles of different pictures a number of times, then matches every pair.</summary>
    static void Play(int misses)
    {
        // Each miss takes the first tile of two different pictures, so at least two unmatched
        // pictures must remain.
        for (int i = 0; i < misses; i++)
        {
            List<string[]> pairs = Pairs();
            World.Go(pairs[0][0], pairs[1][0]);
        }
        foreach (string[] pair in Pairs()) World.Go(pair);
    }

    static bool Open(string tile)
    {
        // The animator's is_active flag serves as the tile's face-up state.
        return World.Get<Animator>(tile).GetBool("is_active");
    }

    [Fact]
    public void A_round_deals_its_pairs_from_won_pictures_and_keeps_a_found_pair_open()
    {
        World.Go("Arcade", "Board5", "Level1");
        Assert.Equal("gameArcade", World.Scene());
        List<string[]> pairs = Pairs();
        Assert.Equal(3, pairs.Count);
        Assert.All(pairs, pair => Assert.Equal(2, pair.Length));
        Assert.Equal(new[] { 0, 1, 2 }, pairs.Select(pair => World.Get<roundTilesControllerParentParent>(pair[0]).id_icon).OrderBy(i => i));
        Assert.Null(GameObject.Find("Tile6"));

        Host.Tap(pairs[0][0]);
        Host.Tap(pairs[1][0]);
        // Half a second into a miss, both tiles are still face up, and a third tap is refused.
        Engine.Run(0.5f);
        Assert.True(Open(pairs[0][0]) && Open(pairs[1][0]));
        Assert.False(Host.Tap(pairs[2][0]));
        // About 1.1 seconds after the taps, the missed pair has turned back over.
        Engine.Run(0.6f);
        Assert.False(Open(pairs[0][0]) || Open(pairs[1][0]));

        World.Go(pairs[2]);
        Assert.True(Open(pairs[2][0]) && Open(pairs[2][1]));
        // One miss plus one match counts as two moves.
        Assert.Equal(2, roundController.GAME_count_click);
    }

    [Fact]
    public void A_won_round_shows_its_stars_saves_them_unlocks_pictures_and_the_next_round()
    {
        World.Go("Arcade", "Board5", "Level1");
        // Two misses and three matches make 5 moves, enough for three stars.
        Play(2);
        Assert.Equal(5, roundController.GAME_count_click);
        Assert.NotNull(GameObject.Find("EndPanel"));
        Assert.NotNull(GameObject.Find("Star3"));
        Assert.NotNull(GameObject.Find("Sparkles3"));
        Assert.Equal("Sounds/star3", World.Get<AudioSource>("SOUNDMANAGER").clip.name);
        Assert.Equal("Board_[Background&&Icons&&Tiles]/0/Icons/5", World.Get<Image>("Picture3").sprite.name);
        Assert.Equal(3, PlayerPrefs.GetInt("Star00"));
        Assert.Equal(1, PlayerPrefs.GetInt("Icon05"));
        Assert.Equal(1, PlayerPrefs.GetInt("Round01"));

        World.Go("EndNext");
        Assert.Null(GameObject.Find("EndPanel"));
        // The next round deals four pairs where the first dealt three.
        Assert.Equal(4, Pairs().Count);
        World.Go("Pause", "Return", "Board5");
        Assert.Equal("UI/level_done", World.Get<Image>("Level1").sprite.name);
        Assert.Equal("UI/level_open", World.Get<Image>("Level2").sprite.name);
    }

    [Fact]
    public void One_move_past_the_limit_gives_two_stars_and_a_worse_retry_keeps_them()
    {
        World.Go("Arcade", "Board5", "Level1");
        // Three misses bring the total to 6 moves, which earns two stars.
        Play(3);
        Assert.Null(GameObject.Find("Star3"));
        Assert.Null(GameObject.Find("Sparkles3"));
        Assert.NotNull(GameObject.Find("Sparkles2"));
        Assert.NotEqual(Color.white, World.Get<Image>("Picture3").color);
        Assert.Equal(2, PlayerPrefs.GetInt("Star00"));
        // With two stars, Icon04 is unlocked but Icon05 stays locked.
        Assert.Equal(1, PlayerPrefs.GetInt("Icon04"));
        Assert.Equal(0, PlayerPrefs.GetInt("Icon05"));

        // Retry tapped as soon as the end panel opens deals the round face down, and the panel
        // stays shut.
        World.Go("EndRetry");
        List<string[]> pairs = Pairs();
        string[] miss = { pairs[0][0], pairs[1][0] };
        // Three misses and then every pair again make 6 moves, with 1.1 seconds after each pair so
        // every flip can settle.
        foreach (string[] two in new[] { miss, miss, miss }.Concat(pairs))
        {
            Host.Tap(two[0]);
            Host.Tap(two[1]);
            Engine.Run(1.1f);
        }
        // Retry is tapped on the first frame the end panel exists.
        World.RunUntil(() => GameObject.Find("EndPanel") != null);
        World.Go("EndRetry");
        Assert.Null(GameObject.Find("EndPanel"));
        Assert.DoesNotContain(pairs.SelectMany(pair => pair), Open);
        // Six misses make 9 moves, which earns one star.
        Play(6);
        Assert.Null(GameObject.Find("Star2"));
        Assert.NotNull(GameObject.Find("Star1"));
        // The saved star count stays 2, so a worse retry does not overwrite a better result.
        Assert.Equal(2, PlayerPrefs.GetInt("Star00"));
        World.Go("EndMenu");
        Assert.Equal("menuArcade", World.Scene());
    }

    [Fact]
    public void Next_on_the_last_round_stays_there()
    {
        World.Fill(0);
        World.Go("Arcade", "Board5", "Level9");
        Play(0);
        World.Go("EndNext");
        // Level1 maps to round 0, so 8 here means the round stayed on Level9.
        Assert.Equal(8, data_character.id_round_actually);
        Assert.NotNull(GameObject.Find("EndPanel"));
    }

    [Fact]
    public void The_pause_panel_closes_retries_after_a_second_and_returns_to_the_arcade()
    {
        World.Go("Arcade", "Board5", "Level1", "Pause");
        Assert.NotNull(GameObject.Find("PausePanel"));
        World.Go("Resume");
        Assert.Null(GameObject.Find("PausePanel"));

        string tile = Pairs()[0][0];
        World.Go(tile, "Pause");
        // Retry turns the open tile back at once, but the pause panel stays open for roughly one
        // more second.
        Host.Tap("Retry");
        Assert.False(Open(tile));
        Assert.False(Host.Tap("Retry"));
        Engine.Run(0.9f);
        Assert.NotNull(GameObject.Find("PausePanel"));
        Engine.Run(0.2f);
        Assert.Null(GameObject.Find("PausePanel"));
        // The retry resets GAME_attempt to zero.
        Assert.Equal(0, roundController.GAME_attempt);

        World.Go("Pause", "Return");
        Assert.Equal("menuArcade", World.Scene());
    }

    [Fact]
    public void Next_of_the_pause_panel_goes_only_to_an_unlocked_round()
    {
        World.Go("Arcade", "Board5", "Level1", "Pause");
        // A tap on Next is refused while the next round is locked, and a direct Next_BTN call
        // leaves the round unchanged.
        Assert.False(Host.Tap("Next"));
        roundController game = World.Get<roundController>("Main Camera");
        game.Next_BTN();
        Assert.Equal(0, data_character.id_round_actually);
        // After these two PlayerPrefs changes, Next_BTN moves to round 1 and closes the pause
        // panel.
        data_character.PlayerPrefs_ChangeRound(0, 1);
        data_character.PlayerPrefs_ChangeIcons(0, 3);
        game.Next_BTN();
        Assert.Equal(1, data_character.id_round_actually);
        Assert.Null(GameObject.Find("PausePanel"));
    }

    [Fact]
    public void The_music_board_plays_sound_tiles_and_saves_under_board_eight()
    {
        for (int board = 0; board < 8; board++) World.Fill(board);
        World.Go("Arcade", "MusicBoard", "Level1");
        int board8 = data_character.id_board_actually;
        // The music board plays on one of boards 4 to 7, as asserted here.
        Assert.InRange(board8, 4, 7);
        string[] pair = Pairs()[0];
        roundTilesControllerParentParent sound = World.Get<roundTilesControllerParentParent>(pair[0]);
        Assert.True(sound.ismusicSwitch);
        // Substring(4) drops the "Tile" prefix, so the matching Card object shares the tile's
        // number.
        Assert.Equal("UI/sound_tile", World.Get<Image>("Card" + pair[0].Substring(4)).sprite.name);
        Assert.False(World.Get<roundTilesControllerParentParent>(pair[1]).ismusicSwitch);

        World.Go(pair[0]);
        // The clip path is built from the chosen board and the tile's picture, and the plain tile
        // of the pair replays that same clip.
        string clip = "Sounds/" + board8 + "/" + sound.id_icon;
        Assert.Equal(clip, World.Get<AudioSource>("SOUNDMANAGER_FORMUSICSCENE").clip.name);
        World.Go(pair[1]);
        Assert.Equal(clip, World.Get<AudioSource>("SOUNDMANAGER").clip.name);

        Play(0);
        Assert.Equal("UI/sound_picture", World.Get<Image>("Picture1").sprite.name);
        // Progress is saved under board 8 whichever board was actually dealt.
        Assert.Equal(3, PlayerPrefs.GetInt("Star80"));
        Assert.Equal(1, PlayerPrefs.GetInt("Round81"));
    }

    [Fact]
    public void A_single_game_deals_a_chosen_board_anew_after_each_is_cleared()
    {
        World.Go("Single", "Board2", "Board6", "Play");
        Assert.Equal("gameArcade", World.Scene());
        // The single game deals one of the two boards chosen in the menu, starting at round 0.
        Assert.Contains(data_character.id_board_actually, new[] { 2, 6 });
        Assert.Equal(0, data_character.id_round_actually);

        List<string[]> pairs = Pairs();
        World.Go(pairs[0]);
        World.Go(pairs[1]);
        Host.Tap(pairs[2][0]);
        Host.Tap(pairs[2][1]);
        // After 1.5 seconds the last pair is matched and no tiles remain.
        Engine.Run(1.5f);
        Assert.Empty(Pairs());
        Engine.Run(1f);
        Assert.Null(GameObject.Find("EndPanel"));
        // One second later a fresh three-pair deal replaces the end panel, and the move count is
        // back to zero.
        Assert.Equal(3, Pairs().Count);
        Assert.Equal(0, roundController.GAME_count_click);

        string tile = Pairs()[0][0];
        // Next from the pause panel deals anew, so the tile opened just before is face down again.
        World.Go(tile, "Pause", "Next");
        Assert.Null(GameObject.Find("PausePanel"));
        Assert.False(Open(tile));
        Assert.Equal(0, roundController.GAME_attempt);
        World.Go("Pause", "Return");
        Assert.Equal("menuSingle", World.Scene());
    }
}
