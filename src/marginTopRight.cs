/*
 * Each frame, pins the object to the camera's top-right corner in world space, shifted left by
 * marginRight and down by marginTop, and keeps its own z.
 */
using UnityEngine;

public class marginTopRight : MonoBehaviour {
    /// <summary>
    /// Margins are in world units, because they offset ViewportToWorldPoint results.
    /// </summary>
    public float marginTop = 80;
    public float marginRight = 80;
    // Use this for initialization
    void Start()
    {
        gameObject.transform.position = new Vector3(Camera.main.ViewportToWorldPoint(new Vector2(1, 1)).x - marginRight, Camera.main.ViewportToWorldPoint(new Vector2(1, 1)).y - marginTop, transform.position.z);
    }

    // Update is called once per frame
    void Update()
    {
        gameObject.transform.position = new Vector3(Camera.main.ViewportToWorldPoint(new Vector2(1, 1)).x - marginRight, Camera.main.ViewportToWorldPoint(new Vector2(1, 1)).y - marginTop, transform.position.z);
    }
}
