/*
 * Counts entries of box_check-tagged colliders into this trigger, playing phan on Mouses/4/tool4_2
 * and an optional sound each time, and dungim on exit. When the count reaches maxHit, it has GM's
 * GameManager show the current step's item and moves tool4_7 over one second.
 */
using UnityEngine;

public class item_check_4 : MonoBehaviour {
	private int numHit;
	public int maxHit;

	public GameObject thisSound;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerEnter2D(Collider2D other) {
		if(other.tag=="box_check") {
			Transform tool4_2 =GameObject.Find("Mouses").transform.FindChild("4").FindChild("tool4_2"); 
			
			tool4_2.gameObject.GetComponent<Animator>().Play("phan");

			if (thisSound != null && !thisSound.GetComponent<AudioSource>().isPlaying) 
			{
				thisSound.GetComponent<AudioSource>().Play();
			}
			
			numHit ++;
			// Equality fires once; later hits pass maxHit without repeating it, and a maxHit below
			// 1 never fires.
			if(numHit==maxHit) {
				GameObject gm = GameObject.Find("GM");
				gm.GetComponent<GameManager>().showItems();
				GameObject tool4_7 = GameObject.Find("tool4_7");
				iTween.MoveTo(tool4_7.gameObject, new Vector3(13.83f,-6.79f,1), 1);
			}
		}
	}
	
	void OnTriggerExit2D(Collider2D other) {
		if(other.tag=="box_check") {
			Transform tool4_2 =GameObject.Find("Mouses").transform.FindChild("4").FindChild("tool4_2"); 
			tool4_2.gameObject.GetComponent<Animator>().Play("dungim");
		}
	}
}
