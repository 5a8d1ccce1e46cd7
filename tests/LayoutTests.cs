/*
 * Checks the screen-fitting components against a main camera built in the constructor: the two top
 * corner margins, center's width scaling, and close_ads hiding its board. The margin test moves
 * the camera after a first step, so the asserted positions show that they are recomputed on later
 * frames.
 */
using UnityEngine;
using Xunit;
using static Program;

public class LayoutTests : Level
{
    /// <summary>
    /// The main camera at (1, 2, -10), 5 units high and 7.5 wide on each side.
    /// </summary>
    public LayoutTests()
    {
        Camera camera = Player.Make("camera").AddComponent<Camera>();
        camera.gameObject.tag = "MainCamera";
        camera.aspect = 1.5f;
        camera.transform.position = new Vector3(1, 2, -10);
    }

    [Fact]
    public void MarginsFollowTheCameraCornersEachFrame()
    {
        // With the camera at the origin, the half-width is 7.5. Left sits at -7.5 + 1 = -6.5 and
        // right at 7.5 - 1 = 6.5, and both sit at 5 - 2 = 3 in y.
        Player.Make("left").AddComponent<marginTopLeft>().marginLeft = 1;
        Player.Make("right").AddComponent<marginTopRight>().marginRight = 1;
        Player.Make("left").GetComponent<marginTopLeft>().marginTop = 2;
        Player.Make("right").GetComponent<marginTopRight>().marginTop = 2;
        Player.Run(Player.Step);
        // Moved after the first step, so the final positions prove that the margins follow the
        // camera on later frames.
        Player.Make("camera").transform.position = new Vector3(0, 0, -10);
        Player.Run(Player.Step);
        Assert.Equal(new Vector3(-6.5f, 3, 0), Player.Make("left").transform.position);
        Assert.Equal(new Vector3(6.5f, 3, 0), Player.Make("right").transform.position);
    }

    [Fact]
    public void CenterScalesWithTheScreenWidth()
    {
        Player.Make("camera").transform.position = new Vector3(0, 0, -10);
        Player.Make("board").AddComponent<center>();
        Player.Run(Player.Step);
        // x is compared to four decimal places, and y stays 1, so only the width is scaled.
        Assert.Equal(2.468f, Player.Make("board").transform.localScale.x, 4);
        Assert.Equal(1f, Player.Make("board").transform.localScale.y);
    }

    [Fact]
    public void CloseAdsHidesTheBoard()
    {
        Player.Make("www");
        Player.Make("close").AddComponent<close_ads>();
        Click("close");
        Assert.False(On("www"));
    }
}
