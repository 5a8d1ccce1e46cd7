using UnityEngine;

public class center : MonoBehaviour {
    public float width,height;
    public float scale;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        width = Camera.main.ViewportToWorldPoint(new Vector2(0, 0)).x;
        // With the camera at x 0 and the left edge at -5, width is 7.34 and scale is 1.468.
        width = Mathf.Abs(width * 2) - 2.66f;
        scale = width / 5;
        transform.localScale = new Vector2(scale, 1);
    }
}
