/*
 * Drives the dress-up level through clicks and elapsed time, then asserts which children of each
 * group are active. The constructor builds every object the scene uses, sets _GMDress's two object
 * fields, and runs one frame step. The start test asserts with no further action, so it sees the
 * scene right after that step. Each test then works on the same scene through Click, Shown and
 * Player.Run, starting from the static state that Level clears.
 */
using UnityEngine;
using Xunit;
using static Program;

public class DressTests : Level
{
    /// <summary>
    /// The dress-up level: _GMDress on "GM", two tools, the board, icon groups and their items.
    /// </summary>
    public DressTests()
    {
        // Hair children 1 and 2 under toc both start active, yet the start test expects only 1 to
        // stay shown while numHair is 0.
        foreach (string path in new[] { "BodyAll/body/front/toc/1", "BodyAll/body/front/toc/2", "Icons/a", "saoall", "hide", "Sounds" })
        {
            Player.Make(path);
        }
        // Items start inactive, so a later assertion can show a click switching exactly one of
        // them on.
        foreach (string item in new[] { "Items/g/x", "Items/g/y", "Items/vay/red" })
        {
            Player.Make(item).SetActive(false);
        }
        Player.Make("soundbutton").AddComponent<AudioSource>();
        Player.Make("soundEnd").AddComponent<AudioSource>();
        Player.Make("Tools/a").AddComponent<ToolsClicked>();
        Player.Make("Tools/b").AddComponent<ToolsClicked>();
        Player.Make("khung/close").AddComponent<closeBoard>();
        // The close button starts hidden, so khung shows nothing until a tool opens the board.
        Player.Make("khung/close").SetActive(false);
        // muiten holds the add and sub arrows, and 1 and 2 are the outfit pages they cycle; the
        // icon Icons/vay/1/red is expected to put on Items/vay/red.
        foreach (string icon in new[] { "Icons/g/x", "Icons/vay/muiten/add", "Icons/vay/muiten/sub", "Icons/vay/1/red", "Icons/vay/2" })
        {
            Player.Make(icon).AddComponent<iconClicked>();
        }
        Player.Make("btnShow").AddComponent<ButtonClicked>();
        _GMDress gm = Player.Make("GM").AddComponent<_GMDress>();
        // Set before the step below; saoall is what shows up as saoall(Clone) after an item is put
        // on or the outfit is finished.
        gm.saoall = GameObject.Find("saoall");
        gm.soundEnd = GameObject.Find("soundEnd");
        Player.Run(Player.Step);
    }

    [Fact]
    public void StartShowsOnlyHairOneWhenNoneWasChosen()
    {
        Assert.Equal("1", Shown("BodyAll/body/front/toc"));
    }

    [Fact]
    public void AToolOpensTheBoardWithItsIconsAndHidesTheTools()
    {
        Click("Tools/a");
        Assert.Equal("close", Shown("khung"));
        Assert.Equal("a", Shown("Icons"));
        // An empty string means no child of Tools is active.
        Assert.Equal("", Shown("Tools"));
    }

    [Fact]
    public void ClosingTheBoardBringsTheToolsBack()
    {
        Click("Tools/a");
        Click("khung/close");
        Assert.Equal("a,b", Shown("Tools"));
        Assert.Equal("", Shown("Icons"));
        Assert.Equal("", Shown("khung"));
    }

    [Fact]
    public void OutfitArrowsWrapBothWays()
    {
        // Trace: page 1 is shown, add moves to 2, add again wraps to 1, and sub from 1 wraps back
        // to 2, while muiten stays active throughout.
        Click("Icons/vay/muiten/add");
        Assert.Equal("muiten,2", Shown("Icons/vay"));
        Click("Icons/vay/muiten/add");
        Assert.Equal("muiten,1", Shown("Icons/vay"));
        Click("Icons/vay/muiten/sub");
        Assert.Equal("muiten,2", Shown("Icons/vay"));
    }

    [Fact]
    public void AnItemIsPutOnAloneAndTakenOffByTheSameClick()
    {
        Click("Icons/g/x");
        Assert.NotNull(GameObject.Find("saoall(Clone)"));
        Assert.Equal("x", Shown("Items/g"));
        // A second click on the same icon takes the item off, and an icon from another group then
        // puts its own item on.
        Click("Icons/g/x");
        Assert.Equal("", Shown("Items/g"));
        Click("Icons/vay/1/red");
        Assert.Equal("red", Shown("Items/vay"));
    }

    [Fact]
    public void FinishKeepsTheBodyAndLoadsTheNextLevelFourSecondsLater()
    {
        Click("btnShow");
        Assert.NotNull(GameObject.Find("saoall(Clone)"));
        Assert.True(Playing("soundEnd"));
        // 3.8 s after the click the level is still 0, and at 4.1 s level 1 has loaded, so the
        // delay ends between those times.
        Player.Run(3.8f);
        Assert.Equal(0, Application.loadedLevel);
        Player.Run(0.3f);
        Assert.Equal(1, Application.loadedLevel);
        // BodyAll survives the load and sits at (0.2, 0.2, 0); hide and Sounds survive as well.
        Assert.Equal(new Vector3(0.2f, 0.2f, 0), GameObject.Find("BodyAll").transform.position);
        Assert.NotNull(GameObject.Find("hide"));
        Assert.NotNull(GameObject.Find("Sounds"));
    }
}
