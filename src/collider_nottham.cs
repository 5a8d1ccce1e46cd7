/*
 * Counts objects tagged nottham. Each overlap swaps the touched object's sprite, disables its
 * collider, plays this object's sound and adds one to the count. While the count equals 10, every
 * frame tells StepManager to advance.
 */
using UnityEngine;

public class collider_nottham : MonoBehaviour {
    public string collisionName;
    public GameObject[] listObj;    
    public int count;
    public Control_spa control;
    public int intMuiten, intMouse, intButton;
    public Sprite replacementSprite;
    private Collider2D other;

    // Use this for initialization
    public virtual void Start () {
        listObj = GameObject.FindGameObjectsWithTag("nottham");
        // The count starts from the number of tagged objects found, not zero; for example, with 6
        // found, 4 hits reach 10.
        count = listObj.Length;        
	}
	
	// Update is called once per frame
	void Update () {
        if (count == 10)
        {

            StepManager.nextStep = true;
        }
    }

    public void OnTriggerStay2D(Collider2D other)
    {
        if (other.gameObject.tag == "nottham")
        {
            count++;
            other.gameObject.GetComponent<SpriteRenderer>().sprite = replacementSprite;
            other.gameObject.GetComponent<Collider2D>().enabled = false;
            this.other = other;
            gameObject.GetComponent<AudioSource>().Play();
        }        
    }
}
