using UnityEngine;

/// <summary>
/// ButtonClicked empties ao on replay, since static state outlives scene loads.
/// </summary>
public class GM_Danlen : MonoBehaviour {
	public static string ao;
}
