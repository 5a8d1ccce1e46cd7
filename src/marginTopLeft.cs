/*
 * Each frame, pins the object to the camera's top-left corner in world space, shifted right by
 * marginLeft and down by marginTop, and keeps its own z.
 */
using UnityEngine;

public class marginTopLeft : MonoBehaviour {
    private float itemWidth;
    private float itemHeight;
    /// <summary>
    /// Margins are in world units, because they are added to ViewportToWorldPoint results.
    /// </summary>
    public float marginTop = 80;
    public float marginLeft = 80;

    // Use this for initialization
    void Start ()
    {
        // itemWidth is private and never assigned here, so it stays 0.
        gameObject.transform.position = new Vector3(Camera.main.ViewportToWorldPoint(new Vector2(0, 1)).x + itemWidth + marginLeft, Camera.main.ViewportToWorldPoint(new Vector2(0, 1)).y - marginTop, transform.position.z);
    }
	
	// Update is called once per frame
	void Update () {
        gameObject.transform.position = new Vector3(Camera.main.ViewportToWorldPoint(new Vector2(0, 1)).x + itemWidth + marginLeft, Camera.main.ViewportToWorldPoint(new Vector2(0, 1)).y - marginTop, transform.position.z);
    }
}
