using UnityEngine;

public class ItemsClicked : MonoBehaviour {
	public static int numSort;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Only records the names. GameManager checks them on its next Update.
	/// </summary>
	void OnMouseDown() 
	{
		GameManager.clickedName = gameObject.name;
		GameManager.clickedParentName = gameObject.transform.parent.name;
	}
}
