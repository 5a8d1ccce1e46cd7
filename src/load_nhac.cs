/*
 * A static flag that each click flips makes instances started afterwards begin at 0.7 alpha.
 */
using UnityEngine;

public class load_nhac : MonoBehaviour {
    public static bool fadeAtStart = false;
    void Start () {
        if (fadeAtStart)
        {
            iTween.FadeTo(gameObject, 0.7f, 0);
        }
	}

    void OnMouseDown()
    {
        fadeAtStart = !fadeAtStart;
    }
}
