/*
 * Covers the menu buttons and sound toggles, level by level. Menu registers a builder in
 * Player.Levels, loads that level and runs two steps, so each test starts inside the level with
 * the click sound and the objects to keep present. Each click is checked by the level loaded
 * afterwards, which objects survive the load, AudioListener.pause, button alpha, and the static
 * fields that Level resets.
 */
using UnityEngine;
using Xunit;
using static Program;

public class MenuTests : Level
{
    /// <summary>
    /// Loads a level holding the click sound, the objects the buttons keep, and those buttons.
    /// </summary>
    static void Menu(int level, params string[] buttons)
    {
        // Registered before LoadLevel, so that loading the level runs this builder, which makes
        // all the given buttons.
        Player.Levels[level] = () =>
        {
            Player.Make("soundbutton").AddComponent<AudioSource>();
            foreach (string path in new[] { "hide", "bgSound", "BodyAll", "Sounds" })
            {
                Player.Make(path);
            }
            foreach (string button in buttons)
            {
                Player.Make(button).AddComponent<ButtonClicked>();
            }
        };
        Application.LoadLevel(level);
        Player.Run(2 * Player.Step);
    }

    [Fact]
    public void PlayKeepsHideAndMusicAndLoadsLevelOneASecondLater()
    {
        Menu(0, "btnPlay");
        Click("btnPlay");
        Assert.True(Playing("soundbutton"));
        // The load happens between 0.9 s and 1.1 s after the click; hide and bgSound survive it,
        // while BodyAll does not.
        Player.Run(0.9f);
        Assert.Equal(0, Application.loadedLevel);
        Player.Run(0.2f);
        Assert.Equal(1, Application.loadedLevel);
        Assert.NotNull(GameObject.Find("hide"));
        Assert.NotNull(GameObject.Find("bgSound"));
        Assert.Null(GameObject.Find("BodyAll"));
    }

    [Fact]
    public void SoundButtonMutesAndDimsThenUndoes()
    {
        Menu(0, "btnSound");
        Click("btnSound");
        Assert.True(AudioListener.pause);
        // Muting dims the button to alpha 0.6, and the second click turns the pause off and
        // restores alpha 1.
        Assert.Equal(0.6f, Alpha("btnSound"));
        Click("btnSound");
        Assert.False(AudioListener.pause);
        Assert.Equal(1f, Alpha("btnSound"));
    }

    [Theory]
    [InlineData("boy", "BodyAll_1", 3)]
    [InlineData("girl", "BodyAll_2", 1)]
    public void ChoosingABodyKeepsItRenamedAndMovesOneLevel(string button, string body, int level)
    {
        Menu(2, button);
        Click(button);
        Assert.Equal(level, Application.loadedLevel);
        Assert.NotNull(GameObject.Find(body));
        Assert.NotNull(GameObject.Find("hide"));
    }

    [Fact]
    public void NextKeepsHideAndLoadsTheNextLevel()
    {
        Menu(2, "btnNext");
        Click("btnNext");
        Assert.Equal(3, Application.loadedLevel);
        Assert.NotNull(GameObject.Find("hide"));
    }

    [Theory]
    [InlineData(2)]
    [InlineData(3)]
    [InlineData(4)]
    [InlineData(5)]
    public void BackSetsOnlyTheFlagOfLevelsThreeToFiveAndLoadsLevelTwo(int level)
    {
        Menu(level, "btnBack");
        Click("btnBack");
        Assert.Equal(2, Application.loadedLevel);
        // From level 2 none of f1 to f3 is set, while levels 3, 4 and 5 set only f1, f2 and f3
        // respectively; every case lands on level 2.
        Assert.Equal(new[] { level == 3, level == 4, level == 5 }, new[] { _GMIntro.f1, _GMIntro.f2, _GMIntro.f3 });
    }

    [Fact]
    public void ReplayDestroysWhatWasKeptAndResetsTheStaticState()
    {
        Menu(3, "btnReplay");
        foreach (string kept in new[] { "BodyAll", "hide", "Sounds" })
        {
            // Marked to survive loads, so their absence after replay shows that replay destroys
            // them itself.
            Object.DontDestroyOnLoad(GameObject.Find(kept));
        }
        // Set to non-default values so the assertions can show replay resetting them to 0 and the
        // empty string.
        ItemsClicked.numSort = 4;
        GM_Danlen.ao = "vay";
        Click("btnReplay");
        Assert.Equal(0, Application.loadedLevel);
        Assert.Null(GameObject.Find("BodyAll"));
        Assert.Null(GameObject.Find("hide"));
        Assert.Null(GameObject.Find("Sounds"));
        Assert.Equal(0, ItemsClicked.numSort);
        Assert.Equal("", GM_Danlen.ao);
    }

    [Fact]
    public void AButtonWithAnEmptyBranchOnlyPlaysTheClickSound()
    {
        Menu(2, "btnSave");
        Click("btnSave");
        // After 1.1 s nothing besides the click sound has happened: level 2 stays loaded, audio is
        // not paused and alpha stays 1.
        Player.Run(1.1f);
        Assert.True(Playing("soundbutton"));
        Assert.Equal(2, Application.loadedLevel);
        Assert.False(AudioListener.pause);
        Assert.Equal(1f, Alpha("btnSave"));
    }

    [Fact]
    public void OnlyTheMusicButtonTogglesAndEveryButtonFollows()
    {
        Player.Make("music").AddComponent<btn_sound>();
        Player.Make("other").AddComponent<btn_sound>();
        // A btn_sound not named music changes nothing, while clicking music pauses the audio and
        // dims the other button as well.
        Click("other");
        Assert.False(btn_sound.musicPause);
        Click("music");
        Assert.True(AudioListener.pause);
        Assert.Equal(0.6f, Alpha("other"));
        Click("music");
        Assert.False(AudioListener.pause);
        Assert.Equal(1f, Alpha("other"));
    }

    [Fact]
    public void LammoFadesOutAndNhacFadesOnlyWhileItsToggleIsOn()
    {
        Player.Make("lammo").AddComponent<load_lammo>();
        Player.Make("nhac").AddComponent<load_nhac>();
        Player.Run(Player.Step);
        // After one step lammo has faded to alpha 0 and nhac stays at 1; clicking nhac flips its
        // toggle, so a load_nhac added afterwards ends its first step at 0.7.
        Assert.Equal(0f, Alpha("lammo"));
        Assert.Equal(1f, Alpha("nhac"));
        Click("nhac");
        Player.Make("nhac2").AddComponent<load_nhac>();
        Player.Run(Player.Step);
        Assert.Equal(0.7f, Alpha("nhac2"));
    }
}
