using UnityEngine;

public class click_daykhay : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Exact float match. While x differs, a new MoveTo on tool4_7 starts each frame.
        if (transform.position.x != 0.016f)
        {
            GameObject connap = GameObject.Find("tool4_7");
            iTween.MoveTo(connap.gameObject, new Vector3(1.75f, -6.79f, 1f), 1f);
        }
    }
}
