/*
 * Reports progress to StepManager when this object's trigger collider enters a collider tagged
 * "box_check". Both objects are matched by their parents' names, which are step numbers. For
 * groups "1", "5", "6", "7" and "8" it counts hits and sets StepManager.nextStep on reaching
 * maxClick, and for "5" and "6" it fades items in or out along the way. Other hits call showItems
 * on the GM object's StepManager. Group "8" also shows kimtiem, then hides it two seconds later in
 * chamche and sets nextStep.
 */
using UnityEngine;

public class item_check3 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// While true, enter events are ignored; OnTriggerExit2D clears it.
    /// </summary>
    bool hitted;
    void OnMouseDown()
    {
    }

    /// <summary>
    /// Hits counted so far. maxClick is the count that finishes the step and the divisor for the
    /// fades, so it must be above zero.
    /// </summary>
    public int numClick;
    public int maxClick;
    public GameObject thisSound;
    
    void OnTriggerEnter2D(Collider2D other)
    {
         if (!hitted)
         {
            if (other.tag == "box_check")
            {
                // The box and this object must sit under parents with the same name, for example
                // both under "5".
                if (other.transform.parent.name == transform.parent.name)
                {
                    if (transform.parent.name == "1" || transform.parent.name == "5" || transform.parent.name == "6" || transform.parent.name == "7" || transform.parent.name == "8")
                    {
                        if (thisSound != null)
                        {
                            // Skips replay while the sound is still playing, so quick repeat hits
                            // do not restart it.
                            if (!thisSound.GetComponent<AudioSource>().isPlaying)
                            {
                                thisSound.GetComponent<AudioSource>().Play();
                            }
                        }
                        numClick++;
                        if (transform.parent.name == "5")
                        {
                            
                            GameObject item = GameObject.Find("Items").transform.FindChild("5").gameObject;
                            GameObject show = GameObject.Find("show").gameObject;
                            GameObject nottham = GameObject.Find("total_nottham").transform.FindChild("nottham").gameObject;
                            // The first hit turns Items/5 on, fully transparent, at scale 1. Later
                            // hits fade it and "show" in by numClick/maxClick; for example, 3 of 4
                            // hits gives alpha 0.75.
                            if (numClick == 1)
                            {
                                item.gameObject.SetActive(true);
                                iTween.FadeTo(item, 0f, 0f);
                                item.transform.localScale = new Vector3(1, 1, 1);
                            }
                            else
                            {
                               
                                float a = (float)numClick / maxClick;
                                iTween.FadeTo(item, a, 0f);
                                iTween.FadeTo(show, a, 0f);
                                
                            }
                        }
                        else if(transform.parent.name == "6")
                        {
                            
                            GameObject item = GameObject.Find("Items").transform.FindChild("5").gameObject;
                            GameObject show = GameObject.Find("show").gameObject;
                            GameObject nottham = GameObject.Find("total_nottham").transform.FindChild("nottham").gameObject;
                            // Group 6 fades the same objects and nottham out: with maxClick 4, the
                            // first hit gives 0.75 and the fourth gives 0.
                            float b =1-( (float)numClick / maxClick);
                            iTween.FadeTo(item, b, 0f);
                            iTween.FadeTo(show, b, 0f);
                            iTween.FadeTo(nottham, b, 0f);
                        }
                        if(numClick == maxClick)
                        {
							StepManager.nextStep = true;
                            // Pushing numClick past maxClick keeps the equality from firing again
                            // on later hits.
                            numClick++;
                        }
                    }
                    else
                    {
                        if (thisSound != null)
                        {
                            if (!thisSound.GetComponent<AudioSource>().isPlaying)
                            {
                                thisSound.GetComponent<AudioSource>().Play();
                            }
                        }
                        GameObject gm;
                        gm = GameObject.Find("GM");
                        gm.GetComponent<StepManager>().showItems();
                        
                    }

                }
                else
                {
                    
                    // A box under a different parent still plays the sound and triggers showItems
                    // for the current step.
                    if (thisSound != null)
                    {
                        if (!thisSound.GetComponent<AudioSource>().isPlaying)
                        {
                            thisSound.GetComponent<AudioSource>().Play();
                        }
                    }
                    GameObject gm;
                    gm = GameObject.Find("GM");
                    gm.GetComponent<StepManager>().showItems();
                }


               
                
                // Runs for any box_check hit on a group 8 object, whether or not the parents
                // match.
                if (transform.parent.name == "8")
                {
                    Debug.Log(9999999999999999);
                    GameObject kimtiem = GameObject.Find("kimtiem");
                    iTween.FadeTo(kimtiem.gameObject, 1f, 0f);
                    Invoke("chamche", 2);
                    
                    Transform mouse = GameObject.Find("Mouses").transform.FindChild("8").transform;
                    mouse.gameObject.SetActive(false);
                }

            }
        }
             
    }
    /// <summary>
    /// Hides kimtiem again and sets StepManager.nextStep, which StepManager's Update consumes.
    /// </summary>
    void chamche()
    {
        GameObject kimtiem = GameObject.Find("kimtiem");
        iTween.FadeTo(kimtiem.gameObject, 0f, 0f);
		StepManager.nextStep = true;
    }
    /// <summary>
    /// Re-arms the enter check when this object leaves the box whose own name equals this object's
    /// parent name.
    /// </summary>
    void OnTriggerExit2D(Collider2D other)
    {
        if (hitted)
        {
            if (other.tag == "box_check")
            {
                if (other.name == transform.parent.name)
                {
                    hitted = false;
                }
            }
        }
    }
}
