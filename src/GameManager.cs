/*
 * Runs a five-step tool sequence. After an opening delay, each step waits for a click on the Tools
 * child whose name is the current step number. That click swaps the tool for its MouseItems and
 * Checks counterparts. The step then advances when showItems is called or the static nextStep flag
 * is set. Clicks arrive through the static clickedName and clickedParentName fields and are polled
 * in Update, while step and numArrow are shared by Update and next_Steps to move arrow hints and
 * the score. After step 5, an ending sound and the btn_show button follow on timers.
 */
using UnityEngine;
using System.Collections;

public class GameManager : MonoBehaviour {
	public bool chooseItem;
	public string selectedItem;
	public GameObject Tools;
	public GameObject MouseItems;
	public GameObject bar;
	private Animator anim;
	private string selectedName = string.Empty;

	private int step ;
	private int numArrow ;

	public static string clickedName;
	public static string clickedParentName;
	public static bool nextStep ;

	public GameObject hieuung;
	public GameObject soundEnd;
	public GameObject Items;
	public GameObject Arrows;
	public GameObject Checks;

	private GameObject moi;
	// Use this for initialization
	void Start () {

		GameObject baby = GameObject.Find ("baby_khoc_2");
		baby.GetComponent<AudioSource>().PlayDelayed(1f);

		
		// Step state is only set after this delay, so until then step is 0 and Update compares
		// clicks against "0".
		Invoke("Start1",5.5f);
		
	}

	void Start1() {
		step = 1;
		numArrow = 1;
		
		ShowOnlyChild(MouseItems,string.Empty,false);

		ShowOnlyChild(Arrows,"1",true);

		nextStep = false;
	}
	
	// Update is called once per frame
	void Update () {
		selectedName = step.ToString();
		// A click that does not match stays stored until another click overwrites it, since only a
		// match clears both fields.
		if(!string.IsNullOrEmpty(clickedName) && !string.IsNullOrEmpty(clickedParentName)
		   && clickedParentName == "Tools" && clickedName == selectedName )
		{
			if(step==1) {
				GameObject baby = GameObject.Find ("baby_khoc_2");
				baby.GetComponent<AudioSource>().Pause();
				GameObject babycuoi = GameObject.Find ("baby_cuoi_3");
				babycuoi.GetComponent<AudioSource>().Play();

				GameObject baby_cuoi = GameObject.Find ("baby").transform.FindChild ("moi").FindChild ("cuoi").gameObject;
				GameObject baby_meu = GameObject.Find ("baby").transform.FindChild ("moi").FindChild ("meu").gameObject;
				GameObject baby_nuocmat = GameObject.Find ("baby").transform.FindChild ("moi").FindChild ("nuocmat").gameObject;
				
				baby_cuoi.SetActive(true);
				baby_meu.SetActive(false);
				baby_nuocmat.SetActive(false);
			}
			if(step==2) {
				GameObject thayta = GameObject.Find ("thayta");
				thayta.GetComponent<AudioSource>().Pause();

			}
				// numArrow advances twice per step, here and in next_Steps, so step n shows arrow
				// 2n-1 while waiting for its click and 2n afterwards; step 2 shows 3, then 4.
				numArrow++;

				ShowOnlyChild(MouseItems,clickedName,true);
				ShowOnlyChild(Arrows,numArrow.ToString(),true);
				ShowOnlyChild(Checks,clickedName,true);
				SetChildActive(Tools,clickedName,false);
				clickedName = null;
				clickedParentName=null;
		}

		if(nextStep) {
			nextStep = false;
			
			next_Steps();
		}
	}
	
	public void showItems() {
		SetChildActive(Items,selectedName,true);
		
		ShowOnlyChild(MouseItems,string.Empty,false);
		
		Invoke("next_Steps",1f);
	}
	void next_Steps() {
		Instantiate(hieuung, new Vector3(0,0,0), Quaternion.identity);
		// With false, ShowOnlyChild hides every Checks child, not just the named one.
		ShowOnlyChild(Checks,selectedName,false);
		
		bar.GetComponent<Scores>().score ++;
		bar.GetComponent<Scores>().changeScore();
		// Steps 1 to 4 advance; the call made at step 5 ends the sequence and leaves step at 6.
		if(step<5) {
			// The tool used in step 2 is not shown again.
			if(step!=2) {
				SetChildActive(Tools,selectedName,true);
			}
			numArrow++;
			step++;
			ShowOnlyChild(Arrows,numArrow.ToString(),true);
		}
		else {
			// At this point numArrow is 10, and false hides all arrows.
			ShowOnlyChild(Arrows,numArrow.ToString(),false);
			
			Invoke("playSoundEnd",1f);
			
			Invoke("toShow",7f);
			step++;
		}
	}

	IEnumerator ChangeMouse() {
		yield return new WaitForSeconds(1.5f);
		if(step==4 || step==6)
		ShowOnlyChild(moi,"moi_3",true);
		yield return new WaitForSeconds(1.5f);
		if(step==4 || step==6) {
			ShowOnlyChild(moi,"moi_4",true);
			StartCoroutine(ChangeMouse());
		}
	}

	void toShow() {
		GameObject hide = GameObject.Find("hide");
		DontDestroyOnLoad(hide);
		GameObject.Find("Buttons").transform.FindChild("btn_show").gameObject.SetActive(true);
	}

	void playSoundEnd() {
		if(soundEnd != null) {
			Instantiate(hieuung, new Vector3(0,0,0), Quaternion.identity);
			soundEnd.GetComponent<AudioSource>().Play();
		}
	}
	
	IEnumerator changeScences() {
		yield return new WaitForSeconds(0.7f);
	}
	
	/// <summary>
	/// Hides every other child, so an empty name with false hides all of them. SetChildActive touches
	/// only the named child.
	/// </summary>
	void ShowOnlyChild(GameObject parent,string tname,bool val ) {
		foreach (Transform child in parent.transform) {
			if(child.name == tname) {
				child.gameObject.SetActive(val);
			}
			else {
				child.gameObject.SetActive(false);
			}
		}
	}
	void SetChildActive(GameObject parent,string tname,bool val ) {
		foreach (Transform child in parent.transform) {
			if(child.name == tname) {
				child.gameObject.SetActive(val);
			}
		}
	}
}
