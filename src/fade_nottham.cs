/*
 * Fades a mask object step by step as it is hit. Before the first hit, each frame re-enables the
 * mask collider, snaps it to the start alpha and recomputes the per-hit step. When hits reach
 * countCollision, the collider is turned off.
 */
using UnityEngine;

public class fade_nottham : MonoBehaviour {
    public GameObject maskObj;
    public int countCollision;
    public Vector2 fromToFade; //alpha value
    int count;
    float unitOpacity;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (count == 0)
        {
            maskObj.GetComponent<Collider2D>().enabled = true;

            MaskOpacity(maskObj, fromToFade.x, 0); // fade old
            //unit opacity
            unitOpacity = -(fromToFade.x - fromToFade.y) / countCollision;
        }
        if (count == countCollision)
        {
            complete();
        }
    }
    void complete()
    {
        // Zeroing countCollision means later frames no longer match count, so complete runs only
        // on the frame the target is reached.
        countCollision = 0;
        maskObj.GetComponent<Collider2D>().enabled = false;
    }

    void MaskOpacity(GameObject obj, float value, float time)
    {
        iTween.FadeTo(obj, value, time);
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.name == maskObj.name)
        {
            count++;
            MaskOpacity(maskObj, fromToFade.x + count * unitOpacity, 0.5f);
        }

    }

}
