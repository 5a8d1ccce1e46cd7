using UnityEngine;

public class load_lammo : MonoBehaviour {
    // Use this for initialization
    void Start () {
        // Duration 0 makes the object fully transparent when the scene starts.
        iTween.FadeTo(gameObject, 0f, 0);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
