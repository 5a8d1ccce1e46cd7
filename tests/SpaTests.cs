/*
 * Tests the spa tools that hand work over to Control_spa, namely the scissors, the tweezers and
 * fade_nottham, and Control_spa itself. The constructor builds a body tagged body with three
 * children in each of MouseItems, Arrows and Tools, and wires those groups into Control_spa. When
 * a tool finishes its task, its intMouse, intMuiten and intButton, here 2, 3 and 1, become the
 * single shown child of MouseItems, Arrows and Tools. Handed reads the three groups back as one
 * string.
 */
using UnityEngine;
using Xunit;
using static Program;

public class SpaTests : Level
{
    /// <summary>
    /// Control_spa on the object tagged "body", with three children under each of its groups.
    /// </summary>
    public SpaTests()
    {
        Control_spa control = Player.Make("body").AddComponent<Control_spa>();
        Player.Make("body").tag = "body";
        for (int i = 1; i <= 3; i++)
        {
            Player.Make("body/MouseItems/" + i);
            Player.Make("body/Arrows/" + i);
            Player.Make("body/Tools/" + i);
        }
        control.MouseItems = Player.Make("body/MouseItems");
        control.Arrows = Player.Make("body/Arrows");
        control.Tools = Player.Make("body/Tools");
    }

    /// <summary>
    /// Groups are given in the order MouseItems;Arrows;Tools, each a comma-joined list; 1,2,3 in a
    /// group means nothing has been handed over yet.
    /// </summary>
    static string Handed => Shown("body/MouseItems") + ";" + Shown("body/Arrows") + ";" + Shown("body/Tools");

    [Fact]
    public void ScissorsCutTheRopeAndHandTheNextStepToControlSpa()
    {
        collider_keo keo = Player.Make("tool").AddComponent<collider_keo>();
        keo.intMouse = 2;
        keo.intMuiten = 3;
        keo.intButton = 1;
        keo.dayron = Player.Make("dayron");
        Player.Make("dayron").AddComponent<Rigidbody2D>();
        Player.Run(Player.Step);
        // The rope piece is set to alpha 0 before the touch; after the cut it reads 1, its
        // collider is off and dayron's gravity scale is 1.
        iTween.FadeTo(Player.Make("dayron_0"), 0, 0);
        Touch("tool", "OnTriggerStay2D", "dayron_0");
        Player.Run(Player.Step);
        Assert.False(Collider("dayron_0").enabled);
        Assert.Equal(1f, Alpha("dayron_0"));
        // Control_spa is expected to hand on exactly the scissors' three numbers.
        Assert.Equal(1f, Player.Make("dayron").GetComponent<Rigidbody2D>().gravityScale);
        Assert.Equal("2;3;1", Handed);
    }

    [Fact]
    public void TweezersHandOverOnlyAtTheSecondHairAndShowTheIcon()
    {
        collider_kep kep = Player.Make("tool").AddComponent<collider_kep>();
        kep.intMouse = 2;
        kep.intMuiten = 3;
        kep.intButton = 1;
        kep.icon = Player.Make("icon");
        Player.Run(Player.Step);
        Player.Make("icon").SetActive(false);
        // Both hairs get the kepron tag and alpha 0. The first cut disables only kep1, leaves the
        // icon hidden and hands nothing over.
        foreach (string kepron in new[] { "kep1", "kep2" })
        {
            Collider(kepron).gameObject.tag = "kepron";
            iTween.FadeTo(Player.Make(kepron), 0, 0);
        }
        Touch("tool", "OnTriggerStay2D", "kep1");
        Player.Run(Player.Step);
        Assert.False(Collider("kep1").enabled);
        Assert.Equal(1f, Alpha("kep1"));
        Assert.False(On("icon"));
        Assert.Equal("1,2,3;1,2,3;1,2,3", Handed);
        // The second hair completes the task: the icon comes back on and the handover is 2;3;1.
        Touch("tool", "OnTriggerStay2D", "kep2");
        Player.Run(Player.Step);
        Assert.True(On("icon"));
        Assert.Equal("2;3;1", Handed);
    }

    [Fact]
    public void ControlSpaShowsOnlyWhenTheNumbersChange()
    {
        Control_spa control = Player.Make("body").GetComponent<Control_spa>();
        // Only intMouse is set, so only MouseItems/1 shows. Arrows/2, switched on by hand, is
        // still shown after the next step, so Control_spa does not rewrite the groups while its
        // numbers stay the same.
        control.intMouse = 1;
        Player.Run(Player.Step);
        Assert.Equal("1;;", Handed);
        Player.Make("body/Arrows/2").SetActive(true);
        Player.Run(Player.Step);
        Assert.Equal("1;2;", Handed);
    }

    [Fact]
    public void FadeNotthamHoldsTheStartAlphaThenStepsDownPerMatchingHitToTheTarget()
    {
        // The mask collider starts off and the mask is faded to 0.3; after one step fade_nottham
        // has set its alpha to fromToFade.x = 1 and enabled the collider.
        Collider("mask").enabled = false;
        Collider("other");
        fade_nottham fade = Player.Make("fader").AddComponent<fade_nottham>();
        fade.maskObj = Player.Make("mask");
        fade.countCollision = 4;
        fade.fromToFade = new Vector2(1, 0.2f);
        iTween.FadeTo(Player.Make("mask"), 0.3f, 0);
        Player.Run(Player.Step);
        Assert.Equal(1f, Alpha("mask"));
        Assert.True(Collider("mask").enabled);
        // Each hit on mask lowers the alpha by (1 - 0.2) / 4 = 0.2. That takes it from 1 to 0.8,
        // then past the ignored hit on other to 0.6, then two more hits reach 0.2, and a fifth hit
        // leaves it at 0.2.
        Touch("fader", "OnTriggerEnter2D", "mask");
        Assert.Equal(0.8f, Alpha("mask"), 4);
        Touch("fader", "OnTriggerEnter2D", "other");
        Touch("fader", "OnTriggerEnter2D", "mask");
        Player.Run(Player.Step);
        Assert.Equal(0.6f, Alpha("mask"), 4);
        Touch("fader", "OnTriggerEnter2D", "mask");
        Touch("fader", "OnTriggerEnter2D", "mask");
        Player.Run(Player.Step);
        Touch("fader", "OnTriggerEnter2D", "mask");
        Assert.Equal(0.2f, Alpha("mask"), 4);
    }
}
