using UnityEngine;

/// <summary>
/// ButtonClicked sets f1, f2 or f3 when btnBack leaves level 3, 4 or 5 for level 2.
/// </summary>
public class _GMIntro : MonoBehaviour {
	public static bool f1;
	public static bool f2;
	public static bool f3;
}
