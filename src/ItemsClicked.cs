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
	/// Only records the names. GameManager or StepManager checks them on its next Update.
	/// </summary>
	void OnMouseDown() 
	{
		GameManager.clickedName = gameObject.name;
		GameManager.clickedParentName = gameObject.transform.parent.name;
		StepManager.clickedName = gameObject.name;
		StepManager.clickedParentName = gameObject.transform.parent.name;
	}
}
