/*
 * Reacts when a trigger overlaps the object named dayron_0. It disables that object's collider so
 * the step fires once, makes it fully opaque and turns on gravity for dayron so it falls. It then
 * copies this instance's three configured ints into the Control_spa on the body-tagged object.
 */
using UnityEngine;

public class collider_keo : MonoBehaviour {
    public Control_spa control;
    public int intMuiten;
    public int intMouse;
    public int intButton;

    public GameObject icon;
    public GameObject dayron;
    // Use this for initialization
    public virtual void Start () {
        control = GameObject.FindGameObjectWithTag("body").GetComponent<Control_spa>();
    }
	
	// Update is called once per frame
	void Update () {
	}

    public void OnTriggerStay2D(Collider2D other)
    {
        if (other.gameObject.name == "dayron_0")
        {
            other.gameObject.GetComponent<Collider2D>().enabled = false;
            iTween.FadeTo(other.gameObject, 1f, 0);
            dayron.gameObject.GetComponent<Rigidbody2D>().gravityScale = 1f;
            control.intMouse = intMouse;
            control.intMuiten = intMuiten;
            control.intButton = intButton;             
        }
    }



}
