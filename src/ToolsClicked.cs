using UnityEngine;

/// <summary>
/// Records the clicked tool for _GMDress to handle on its next Update.
/// </summary>
public class ToolsClicked : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    /// <summary>
    /// Only records the click; _GMDress.Update acts on it next frame, keyed on the parent's name.
    /// </summary>
    void OnMouseDown()
    {
        _GMDress.clickedName = this.name;
        _GMDress.parrentName = this.transform.parent.name;
    }
}
