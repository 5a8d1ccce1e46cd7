/*
 * Handles touches on objects tagged lomui. Each touch records the name, plays a sound, makes the
 * touched object opaque, disables both colliders and shrinks the parent to zero. Two seconds later
 * the object is hidden. After the first touch the parent goes to half scale with its collider back
 * on; after the second, Body1's nuocmat is hidden and StepManager told to advance.
 */
using UnityEngine;

public class mouse6_SpaNguoi : MonoBehaviour {
    public int count;
    public string namee;
    public GameObject icon;


    void Update () {

	}

    void chamche()
    {
        GameObject mui = GameObject.Find(namee);
        mui.gameObject.SetActive(false);
        transform.parent.transform.localScale = new Vector3(0.5f, 0.5f, 1f);
        gameObject.GetComponent<Collider2D>().enabled = true;

    }

    void chamche1()
    {
        StepManager.nextStep = true;
        
        GameObject mui = GameObject.Find(namee);
        mui.gameObject.SetActive(false);
    }

    public void OnTriggerStay2D(Collider2D other)
    {
        if (other.gameObject.tag == "lomui")
        {
            // Only the latest name is kept, and the delayed call looks it up by that name.
            namee = other.name;
            count++;
            gameObject.GetComponent<AudioSource>().Play();
            other.gameObject.GetComponent<Collider2D>().enabled = false;
            iTween.FadeTo(other.gameObject, 1f, 0);
            // With this collider off, no further touches register until chamche turns it back on.
            gameObject.GetComponent<Collider2D>().enabled = false;
            transform.parent.transform.localScale = new Vector3(0f, 0f, 0f);
            if (count == 2)
            {
                Transform nuocmat = GameObject.Find("Body1").transform.FindChild("nuocmat").transform;
                nuocmat.gameObject.SetActive(false);
                Invoke("chamche1", 2f);
            }
            else
            {
                    Invoke("chamche", 2f);
            }

        }
        
    }
}
