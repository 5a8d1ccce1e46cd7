// The example plays the engine's part with the stand-in of stubs/: it builds the menu (level 0) and
// the five-step level (level 1), then clicks and drags through them as a player would.
using System;
using System.Linq;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        Player.Levels[0] = Menu;
        Player.Levels[1] = FiveSteps;
        Application.LoadLevel(0);
        Player.Run(Player.Step);
        Console.WriteLine("level " + Application.loadedLevel);
        for (int i = 0; i < 2; i++)
        {
            Click("btnSound");
            Console.WriteLine("muted " + AudioListener.pause);
        }
        Click("btnPlay");
        Player.Run(1.1f);
        Console.WriteLine("level " + Application.loadedLevel);
        Player.Run(5.6f);
        for (int step = 1; step <= 5; step++)
        {
            Console.WriteLine("step " + step + ": arrow " + Shown("Arrows"));
            Play(step);
            Console.WriteLine("score " + GameObject.Find("bar").GetComponent<Scores>().score);
        }
        Player.Run(7.1f);
        Click("Buttons/btn_show");
        Console.WriteLine("tools shown [" + Shown("Tools") + "]; btnReplay shown " + Player.Make("Buttons/btnReplay").activeSelf
            + "; btn_show shown " + Player.Make("Buttons/btn_show").activeSelf + "; TotalScore shown " + Player.Make("TotalScore").activeSelf);
    }

    /// <summary>
    /// Level 0: the menu's sound and play buttons.
    /// </summary>
    public static void Menu()
    {
        Player.Make("soundbutton").AddComponent<AudioSource>();
        Player.Make("hide");
        Player.Make("bgSound");
        Player.Make("btnSound").AddComponent<ButtonClicked>();
        Player.Make("btnPlay").AddComponent<ButtonClicked>();
    }

    /// <summary>
    /// Level 1: GameManager on "GM" with five tools, their mouse items and checks.
    /// </summary>
    public static void FiveSteps()
    {
        foreach (string sound in new[] { "baby_khoc_2", "baby_cuoi_3", "thayta", "soundEnd" })
        {
            Player.Make(sound).AddComponent<AudioSource>();
        }
        foreach (string path in new[] { "baby/moi/cuoi", "baby/moi/meu", "baby/moi/nuocmat", "tool4_7", "tool3_0", "TotalScore", "hieuung" })
        {
            Player.Make(path);
        }
        Player.Make("Mouses/4/tool4_2").AddComponent<Animator>();
        Player.Make("bar").AddComponent<Scores>();
        for (int step = 1; step <= 5; step++)
        {
            Player.Make("Tools/" + step).AddComponent<ItemsClicked>();
            Player.Make("Mouses/" + step).AddComponent<item_check_4>().maxHit = 2;
            GameObject box = Player.Make("Checks/" + step + "/box");
            box.tag = "box_check";
            box.AddComponent<Collider2D>();
            Player.Make("Items/" + step).SetActive(false);
            Player.Make("bar/" + step);
        }
        for (int arrow = 1; arrow <= 10; arrow++)
        {
            Player.Make("Arrows/" + arrow);
        }
        Player.Make("Buttons/btn_show").AddComponent<click_btn_show>();
        Player.Make("Buttons/btn_show").SetActive(false);
        Player.Make("Buttons/btnReplay").SetActive(false);
        Wire(Player.Make("GM").AddComponent<GameManager>());
    }

    /// <summary>
    /// Hands the level's GameManager or StepManager, which hold the same fields, what it drives.
    /// </summary>
    public static void Wire(dynamic gm)
    {
        gm.Tools = GameObject.Find("Tools");
        gm.MouseItems = GameObject.Find("Mouses");
        gm.Arrows = GameObject.Find("Arrows");
        gm.Checks = GameObject.Find("Checks");
        gm.Items = GameObject.Find("Items");
        gm.bar = GameObject.Find("bar");
        gm.hieuung = GameObject.Find("hieuung");
        gm.soundEnd = GameObject.Find("soundEnd");
    }

    /// <summary>
    /// One step of level 1: the right tool, the touches of its drag check, and the wait after.
    /// </summary>
    public static void Play(int step)
    {
        Click("Tools/" + step);
        GameObject mouse = Player.Make("Mouses/" + step);
        Collider2D box = Player.Make("Checks/" + step + "/box").GetComponent<Collider2D>();
        for (int hit = 0; hit < mouse.GetComponent<item_check_4>().maxHit; hit++)
        {
            mouse.SendMessage("OnTriggerEnter2D", box);
            mouse.SendMessage("OnTriggerExit2D", box);
        }
        Player.Run(1.1f);
    }

    /// <summary>
    /// A click on the object at that path, then one frame.
    /// </summary>
    public static void Click(string path)
    {
        Player.Make(path).SendMessage("OnMouseDown");
        Player.Run(Player.Step);
    }

    /// <summary>
    /// The names of the shown children of the object at that path.
    /// </summary>
    public static string Shown(string path)
    {
        return string.Join(",", Player.Make(path).transform.Cast<Transform>().Where(t => t.gameObject.activeSelf).Select(t => t.name));
    }
}
