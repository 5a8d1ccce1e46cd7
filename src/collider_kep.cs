/*
 * Counts overlaps with objects tagged kepron, disabling each one's collider after its first hit
 * and making it opaque. On the second hit it pushes its three ints into the Control_spa on the
 * body-tagged object and shows the icon.
 */
using UnityEngine;

public class collider_kep : MonoBehaviour {
    public int count;
    public Control_spa control;
    public int intMuiten, intMouse, intButton;
    public GameObject icon;

    // Use this for initialization
    public virtual void Start () {
        control = GameObject.FindGameObjectWithTag("body").GetComponent<Control_spa>();
    }

    // Update is called once per frame
    void Update () {
	
	}

    public void OnTriggerStay2D(Collider2D other)
    {
        if (other.gameObject.tag == "kepron")
        {
            count++;
            other.gameObject.GetComponent<Collider2D>().enabled = false;
            iTween.FadeTo(other.gameObject, 1f, 0);
            // The test is exact equality, so a third kepron raises count to 3 and does not repeat
            // this.
            if (count == 2)
            {
                control.intMouse = intMouse;
                control.intMuiten = intMuiten;
                control.intButton = intButton;
                icon.gameObject.SetActive(true);
            }
        }
    }



}
