using UnityEngine;

/// <summary>
/// Same click relay as the icon buttons; the parent name decides how _GMDress reacts.
/// </summary>
public class closeBoard : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
     void OnMouseDown()
    {
        // Same click relay as the icon buttons; the parent name decides how _GMDress reacts.
        _GMDress.clickedName = this.name;
        _GMDress.parrentName = this.transform.parent.name;
    }
}
