using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty level and the game's static state as at a new start.
/// </summary>
public abstract class Level
{
    protected Level()
    {
        Player.Reset();
        GameManager.clickedName = GameManager.clickedParentName = null;
        StepManager.clickedName = StepManager.clickedParentName = null;
        StepManager.nextStep = false;
        _GMDress.clickedName = _GMDress.parrentName = null;
        _GMDress.numHair = 0;
        _GMIntro.f1 = _GMIntro.f2 = _GMIntro.f3 = false;
        btn_sound.musicPause = load_nhac.fadeAtStart = false;
    }

    protected static bool On(string path) => Player.Make(path).activeSelf;

    protected static float Alpha(string path) => Player.Make(path).GetComponent<SpriteRenderer>().color.a;

    protected static bool Playing(string path) => Player.Make(path).GetComponent<AudioSource>().isPlaying;

    protected static Collider2D Collider(string path) =>
        Player.Make(path).GetComponent<Collider2D>() ?? Player.Make(path).AddComponent<Collider2D>();

    /// <summary>
    /// As in the engine, a disabled collider touches nothing.
    /// </summary>
    protected static void Touch(string path, string method, string other)
    {
        if (Collider(other).enabled)
        {
            Player.Make(path).SendMessage(method, Collider(other));
        }
    }
}
