using UnityEngine;

/// <summary>
/// Records the clicked icon for _GMDress to handle on its next Update.
/// </summary>
public class iconClicked : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnMouseDown()
    {
        // Records the clicked icon for _GMDress to handle on its next Update.
        _GMDress.clickedName = this.name;
        _GMDress.parrentName = this.transform.parent.name;
    }
}
