/*
 * Builds the care level with a StepManager on "GM" and seventeen steps of tool, mouse item, check
 * box, item and pose, then plays it through Player frames, checking shown children, the bar score,
 * sounds and sprite alpha. Walk brings a test to a step by waiting past the opening five seconds
 * and finishing each earlier step. Finish clicks the step's tool, sends one contact per frame
 * until the mouse item is hidden, then waits 4.1 s. Most waits are picked to land just before or
 * just after a timer.
 */
using UnityEngine;
using Xunit;
using static Program;

public class CareTests : Level
{
    /// <summary>
    /// The care level: StepManager on "GM", a tool, a mouse item with item_check3 and a check per
    /// step, and the objects the steps look up by name.
    /// </summary>
    public CareTests()
    {
        foreach (string sound in new[] { "baby_khoc_1", "baby_cuoi_2", "soundEnd" })
        {
            Player.Make(sound).AddComponent<AudioSource>();
        }
        foreach (string path in new[] { "Body/baby/moi/cuoi", "Body/baby/moi/meu", "Body/baby2", "Body1/nuocmat", "dayron", "show", "total_nottham/nottham", "kimtiem", "hieuung", "Tools/ban1" })
        {
            Player.Make(path);
        }
        Player.Make("dayron1/day").AddComponent<Rigidbody2D>();
        Player.Make("bar").AddComponent<Scores>();
        for (int step = 1; step <= 17; step++)
        {
            Player.Make("Tools/" + step).AddComponent<ItemsClicked>();
            Player.Make("Mouses/" + step + "/tool").AddComponent<item_check3>().maxClick = step == 8 ? 2 : 1;
            Collider("Checks/" + step + "/box").gameObject.tag = "box_check";
            Player.Make("Items/" + step);
            Player.Make("Body1/baby1/than1/baby1_" + step);
        }
        for (int arrow = 1; arrow <= 34; arrow++)
        {
            Player.Make("Arrows/" + arrow);
        }
        Wire(Player.Make("GM").AddComponent<StepManager>());
    }

    /// <summary>
    /// This Find searches only active objects, so a hidden bar gives null and this property throws.
    /// </summary>
    static int Score => GameObject.Find("bar").GetComponent<Scores>().score;

    static void Contact(int step, int check) => Touch("Mouses/" + step + "/tool", "OnTriggerEnter2D", "Checks/" + check + "/box");

    /// <summary>
    /// Plays a step as a player would: its tool, contacts until its mouse item goes, and the wait.
    /// </summary>
    static void Finish(int step)
    {
        Click("Tools/" + step);
        // The loop ends only once the step hides its mouse item; if a step never does, it runs on.
        while (On("Mouses/" + step))
        {
            Contact(step, step);
            Player.Run(Player.Step);
        }
        // 4.1 s lasts longer than the step's own wait before the next step opens.
        Player.Run(4.1f);
    }

    static void Walk(int to)
    {
        // 5.1 s lasts longer than the five seconds the opening takes to show arrow 1.
        Player.Run(5.1f);
        for (int step = 1; step < to; step++)
        {
            Finish(step);
        }
    }

    [Fact]
    public void StartCriesAndShowsTheFirstArrowAfterFiveSeconds()
    {
        Player.Run(Player.Step);
        Assert.True(Playing("baby_khoc_1"));
        // The time is now 0.02 + 4.8 = 4.82 s, so the opening has not yet switched the arrows.
        Player.Run(4.8f);
        Assert.True(On("Arrows/2"));
        // Now 5.02 s, past five seconds, so only arrow 1 is shown.
        Player.Run(0.2f);
        Assert.Equal("1", Shown("Arrows"));
    }

    [Fact]
    public void TheRightToolReachesStepManagerAndOpensTheStep()
    {
        Walk(1);
        Click("Tools/1");
        Assert.False(Playing("baby_khoc_1"));
        Assert.True(Playing("baby_cuoi_2"));
        Assert.Equal("cuoi", Shown("Body/baby/moi"));
        Assert.Equal("1", Shown("Mouses"));
        Assert.Equal("2", Shown("Arrows"));
        Assert.Equal("1", Shown("Checks"));
        Assert.False(On("Tools/1"));
    }

    [Fact]
    public void OneContactShowsTheItemAndAdvancesAfterTheStepsDelay()
    {
        Walk(2);
        Click("Tools/2");
        // The contact is made on step 9's box, yet step 2 still shows its item and hides its mouse
        // item.
        Contact(2, 9);
        Assert.Equal("2", Shown("Items"));
        Assert.Equal("", Shown("Mouses"));
        // Score 1 is from step 1; it turns 2 somewhere between 0.9 and 1.1 s after the contact.
        Player.Run(0.9f);
        Assert.Equal(1, Score);
        Player.Run(0.2f);
        Assert.Equal(2, Score);
        Assert.NotNull(GameObject.Find("hieuung(Clone)"));
        Assert.Equal("", Shown("Checks"));
        Assert.Equal("2", Shown("Items"));
        // Arrows follow 2n-1 before step n's tool is clicked and 2n after it: step 3 is next, so 5
        // shows.
        Assert.Equal("5", Shown("Arrows"));
    }

    [Fact]
    public void StepsThreeFourAndElevenDropTheRopeAndSwapTheBaby()
    {
        Walk(3);
        Click("Tools/3");
        Contact(3, 3);
        Assert.Equal(1f, Player.Make("dayron1/day").GetComponent<Rigidbody2D>().gravityScale);
        Assert.Equal(0f, Alpha("dayron1"));
        // After 1.5 s the rope's children are gone from dayron1.
        Player.Run(1.5f);
        Assert.Equal(0, Player.Make("dayron1").transform.childCount);
        Player.Run(2.6f);
        Assert.Equal("", Shown("Items"));
        Assert.Equal("7", Shown("Arrows"));
        Finish(4);
        Assert.False(On("dayron"));
        for (int step = 5; step < 11; step++)
        {
            Finish(step);
        }
        Finish(11);
        Assert.False(On("Tools/ban1"));
        Assert.False(On("Body/baby"));
        Assert.True(On("Body/baby2"));
        Assert.Equal(11, Score);
    }

    [Fact]
    public void CountedContactsFadeStepFiveInAndStepSixOutAndAdvanceOnce()
    {
        // maxClick 4 on steps 5 and 6 makes each contact's fade visible: the first contact leaves
        // step 5's item at 0, the second brings it to 0.5.
        Player.Make("Mouses/5/tool").GetComponent<item_check3>().maxClick = 4;
        Player.Make("Mouses/6/tool").GetComponent<item_check3>().maxClick = 4;
        Walk(5);
        Click("Tools/5");
        Contact(5, 5);
        Assert.True(On("Items/5"));
        Assert.Equal(0f, Alpha("Items/5"));
        Contact(5, 5);
        Assert.Equal(0.5f, Alpha("Items/5"));
        Assert.Equal(0.5f, Alpha("show"));
        Contact(5, 5);
        Contact(5, 5);
        // This is the fifth contact after four were counted; arrow 11 (2×6−1) shows that the level
        // moved on to step 6 only once.
        Player.Run(Player.Step);
        Contact(5, 5);
        Player.Run(Player.Step);
        Assert.Equal("11", Shown("Arrows"));
        Assert.Equal("6", Shown("Mouses"));
        Assert.Equal("6", Shown("Checks"));
        Click("Tools/6");
        Contact(6, 6);
        Assert.Equal(0.75f, Alpha("Items/5"));
        Assert.Equal(0.75f, Alpha("show"));
        Assert.Equal(0.75f, Alpha("total_nottham/nottham"));
    }

    [Fact]
    public void StepEightShowsTheNeedleForTwoSecondsThenAdvances()
    {
        Walk(8);
        // The needle starts at alpha 0, so alpha 1 after the contact shows that the step turned it
        // visible.
        iTween.FadeTo(Player.Make("kimtiem"), 0, 0);
        Click("Tools/8");
        Contact(8, 8);
        Assert.Equal(1f, Alpha("kimtiem"));
        Assert.False(On("Mouses/8"));
        Player.Run(2.1f);
        Assert.Equal(0f, Alpha("kimtiem"));
        Assert.Equal("17", Shown("Arrows"));
    }

    [Fact]
    public void NotthamCountsFromTheActiveOnesAndAdvancesOnceAtTen()
    {
        for (int i = 0; i < 6; i++)
        {
            // Six objects carry the nottham tag, but only the first four are touched.
            Collider("n" + i).gameObject.tag = "nottham";
        }
        Player.Make("Mouses/7/scrub").AddComponent<AudioSource>();
        Player.Make("Mouses/7/scrub").AddComponent<collider_nottham>().replacementSprite = new Sprite();
        for (int i = 0; i < 4; i++)
        {
            // A frame passes and the score is checked before each touch, so the score does not
            // move before the touches end.
            Player.Run(Player.Step);
            Assert.Equal(0, Score);
            Touch("Mouses/7/scrub", "OnTriggerStay2D", "n" + i);
        }
        Assert.NotNull(Player.Make("n3").GetComponent<SpriteRenderer>().sprite);
        Assert.False(Collider("n3").enabled);
        Assert.True(Playing("Mouses/7/scrub"));
        // 0.1 s after the fourth touch the score reaches 1.
        Player.Run(0.1f);
        Assert.Equal(1, Score);
    }

    [Fact]
    public void TheNoseToolCleansTwoNostrilsThenAdvances()
    {
        Player.Make("hand/tool").AddComponent<AudioSource>();
        Player.Make("hand/tool").AddComponent<mouse6_SpaNguoi>();
        Collider("hand/tool");
        foreach (string lomui in new[] { "lomui1", "lomui2" })
        {
            Collider(lomui).gameObject.tag = "lomui";
            iTween.FadeTo(Player.Make(lomui), 0, 0);
        }
        Touch("hand/tool", "OnTriggerStay2D", "lomui1");
        Assert.Equal(1f, Alpha("lomui1"));
        Assert.False(Collider("lomui1").enabled);
        Assert.False(Collider("hand/tool").enabled);
        // Scale 0 hides the hand while a nostril is being cleaned; after 2.1 s it is back at 0.5
        // and the tool's collider is enabled again.
        Assert.Equal(new Vector3(0, 0, 0), Player.Make("hand").transform.localScale);
        Player.Run(2.1f);
        Assert.False(On("lomui1"));
        Assert.Equal(new Vector3(0.5f, 0.5f, 1), Player.Make("hand").transform.localScale);
        Assert.True(Collider("hand/tool").enabled);
        Touch("hand/tool", "OnTriggerStay2D", "lomui2");
        Assert.False(On("Body1/nuocmat"));
        // After the second nostril the tears go and, 2.1 s later, the score counts the step.
        Player.Run(2.1f);
        Assert.Equal(1, Score);
        Assert.False(On("lomui2"));
    }

    [Fact]
    public void StepsTwelveToSeventeenShowTheirPoseAndTheLastLoadsTheNextLevel()
    {
        // Made before the level loads and found after it, so it must outlive LoadLevel, which in
        // Player means it was marked as kept.
        Player.Make("hide");
        Walk(12);
        Click("Tools/12");
        Assert.Equal("baby1_12", Shown("Body1/baby1/than1"));
        Assert.Equal("24", Shown("Arrows"));
        Assert.False(On("Tools/12"));
        for (int step = 13; step <= 17; step++)
        {
            Click("Tools/" + step);
        }
        // Steps 13 to 17 are clicked with no contacts; the score is still 12 after 4.1 s.
        Player.Run(4.1f);
        Assert.Equal(12, Score);
        Player.Run(1f);
        Assert.True(Playing("soundEnd"));
        // soundEnd plays within a second after that, and the next level, 1, is loaded within 6 s
        // more.
        Player.Run(6f);
        Assert.Equal(1, Application.loadedLevel);
        Assert.NotNull(GameObject.Find("hide"));
    }
}
