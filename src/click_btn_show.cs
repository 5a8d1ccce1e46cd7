/*
 * Ends a round when the object named btn_show is clicked. It hides tool3_0, every child of Tools
 * except the one named 2, child 2 of Items, the btn_show button and TotalScore, then shows
 * btnReplay under Buttons.
 */
using UnityEngine;

public class click_btn_show : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnMouseDown()
    {
        if (name == "btn_show")
        {
            GameObject obj = GameObject.Find("tool3_0");
            obj.SetActive(false);
            Transform sprite = GameObject.Find("Tools").transform;
            foreach (Transform child in sprite)
            {
                if (child.name != "2")
                {
                    child.gameObject.SetActive(false);
                }
            }
           
           // FindChild on a transform also reaches inactive children, unlike GameObject.Find,
           // which is how btnReplay can be found while it is hidden.
           Transform chai = GameObject.Find("Items").transform.FindChild("2").transform;
           chai.gameObject.SetActive(false);
            Transform renew = GameObject.Find("Buttons").transform.FindChild("btnReplay");
            renew.gameObject.SetActive(true);
            Transform btn = GameObject.Find("Buttons").transform.FindChild("btn_show");
            btn.gameObject.SetActive(false);
            GameObject totalScore = GameObject.Find("TotalScore");
            totalScore.SetActive(false);

        }
           
    }

}
