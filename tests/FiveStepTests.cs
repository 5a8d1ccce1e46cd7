/*
 * Plays the five-step care level with Program's FiveSteps and Play. It checks the crying and
 * laughing sounds, which arrow, tool, mouse and check children are active, and the score held by
 * bar's Scores component. A step opens only when its own tool is clicked, completes when the
 * dragged mouse item enters the check box, and advances about one second later. After step five
 * the end sound and btn_show follow on timers. The last two tests cover btn_show's reset and
 * click_daykhay's tray move.
 */
using UnityEngine;
using Xunit;
using static Program;

public class FiveStepTests : Level
{
    /// <summary>
    /// Read again on each access, so it gives the score after every Run.
    /// </summary>
    static int Score => GameObject.Find("bar").GetComponent<Scores>().score;

    [Fact]
    public void StartCriesAndShowsTheFirstArrowAfterFiveAndAHalfSeconds()
    {
        FiveSteps();
        Player.Run(Player.Step);
        Assert.True(Playing("baby_khoc_2"));
        // At 5.3 s all ten arrows are still active and by 5.5 s only arrow 1 is, so the switch
        // falls between those times.
        Player.Run(5.3f);
        Assert.Equal("1,2,3,4,5,6,7,8,9,10", Shown("Arrows"));
        Player.Run(0.2f);
        Assert.Equal("1", Shown("Arrows"));
        Assert.Equal("", Shown("Mouses"));
    }

    [Fact]
    public void OnlyTheRightToolOpensTheStep()
    {
        FiveSteps();
        Player.Run(5.6f);
        // The wrong tool is ignored: no mouse item appears and tool 2 stays active.
        Click("Tools/2");
        Assert.Equal("", Shown("Mouses"));
        Assert.True(On("Tools/2"));
        Click("Tools/1");
        Assert.False(Playing("baby_khoc_2"));
        Assert.True(Playing("baby_cuoi_3"));
        Assert.Equal("cuoi", Shown("baby/moi"));
        Assert.Equal("1", Shown("Mouses"));
        Assert.Equal("2", Shown("Arrows"));
        Assert.Equal("1", Shown("Checks"));
        Assert.False(On("Tools/1"));
    }

    [Fact]
    public void TheDragCheckShowsTheItemAndAdvancesASecondLater()
    {
        FiveSteps();
        Player.Run(5.6f);
        Click("Tools/1");
        // Entering the box sets tool4_2's animator to phan and exiting sets it to dungim; Items/1
        // is still off after that first entry and exit, and comes on at the second entry.
        Touch("Mouses/1", "OnTriggerEnter2D", "Checks/1/box");
        Assert.Equal("phan", Player.Make("Mouses/4/tool4_2").GetComponent<Animator>().state);
        Touch("Mouses/1", "OnTriggerExit2D", "Checks/1/box");
        Assert.Equal("dungim", Player.Make("Mouses/4/tool4_2").GetComponent<Animator>().state);
        Assert.False(On("Items/1"));
        Touch("Mouses/1", "OnTriggerEnter2D", "Checks/1/box");
        Assert.True(On("Items/1"));
        Assert.Equal("", Shown("Mouses"));
        // Once the item shows, tool4_7 is moved to (13.83, -6.79, 1).
        Assert.Equal(new Vector3(13.83f, -6.79f, 1), Player.Make("tool4_7").transform.position);
        // The score is still 0 at 0.9 s and is 1 at 1.1 s, when hieuung is spawned, the checks are
        // hidden, tool 1 is active again and arrow 3 is shown.
        Player.Run(0.9f);
        Assert.Equal(0, Score);
        Player.Run(0.2f);
        Assert.NotNull(GameObject.Find("hieuung(Clone)"));
        Assert.Equal("", Shown("Checks"));
        Assert.Equal(1, Score);
        Assert.Equal("1", Shown("bar"));
        Assert.True(On("Tools/1"));
        Assert.Equal("3", Shown("Arrows"));
        // thayta is started by hand so that finishing step two can be shown to stop it; tool 2 is
        // hidden afterwards.
        Player.Make("thayta").GetComponent<AudioSource>().Play();
        Play(2);
        Assert.False(Playing("thayta"));
        Assert.False(On("Tools/2"));
    }

    [Fact]
    public void AfterTheFifthStepTheEndSoundPlaysAndBtnShowAppears()
    {
        // Created before the level so that it can later be checked to survive a level load.
        Player.Make("hide");
        FiveSteps();
        Player.Run(5.6f);
        for (int step = 1; step <= 5; step++)
        {
            Play(step);
        }
        Assert.Equal(5, Score);
        Assert.Equal("", Shown("Arrows"));
        Assert.False(Playing("soundEnd"));
        // soundEnd starts within 1 s after the fifth step, and btn_show appears between 6.8 s and
        // 7.0 s.
        Player.Run(1f);
        Assert.True(Playing("soundEnd"));
        Player.Run(5.8f);
        Assert.False(On("Buttons/btn_show"));
        Player.Run(0.2f);
        Assert.True(On("Buttons/btn_show"));
        Application.LoadLevel(2);
        Player.Run(Player.Step);
        Assert.NotNull(GameObject.Find("hide"));
    }

    [Fact]
    public void BtnShowLeavesOnlyToolTwoAndShowsReplay()
    {
        FiveSteps();
        // Forced on to show that btn_show hides items too, along with tool3_0 and TotalScore.
        Player.Make("Items/2").SetActive(true);
        Click("Buttons/btn_show");
        Assert.False(On("tool3_0"));
        Assert.Equal("2", Shown("Tools"));
        Assert.False(On("Items/2"));
        Assert.True(On("Buttons/btnReplay"));
        Assert.False(On("Buttons/btn_show"));
        Assert.False(On("TotalScore"));
    }

    [Fact]
    public void DaykhayMovesTheTrayOnlyWhileItsOwnXIsNotTheMark()
    {
        // tool4_7 starts at the origin: with daykhay at x = 0.016 it stays there, and with daykhay
        // at x = 0 it moves to (1.75, -6.79, 1).
        Player.Make("tool4_7");
        Player.Make("daykhay").AddComponent<click_daykhay>();
        Player.Make("daykhay").transform.position = new Vector3(0.016f, 0, 0);
        Player.Run(Player.Step);
        Assert.Equal(new Vector3(0, 0, 0), Player.Make("tool4_7").transform.position);
        Player.Make("daykhay").transform.position = new Vector3(0, 0, 0);
        Player.Run(Player.Step);
        Assert.Equal(new Vector3(1.75f, -6.79f, 1), Player.Make("tool4_7").transform.position);
    }
}
