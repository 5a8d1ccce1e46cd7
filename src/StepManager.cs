/*
 * Runs a numbered sequence of care steps in a baby scene. Other scripts report progress through
 * static fields. A click on a tool whose name equals the current step number advances the visuals
 * in Update, and item_check3 either calls showItems or sets nextStep. next_Steps then scores the
 * step, swaps the arrow, check and item children and increments step. Below step 12 the work runs
 * through the Items, MouseItems, Checks and Arrows groups; from step 12 on, clicks light up
 * "baby1_" children, and the last step plays soundEnd and loads the next level.
 */
using UnityEngine;
using System.Collections;

public class StepManager : MonoBehaviour {

    public GameObject hieuung,soundEnd;

    public GameObject Items;
    public GameObject Tools;
    public GameObject Arrows;
    public GameObject Checks;
    public GameObject MouseItems;
    
    GameObject moi;
    private Animator anim;
    /// <summary>
    /// Current step number; its string form in selectedName is the child name looked up in Tools,
    /// Items and Checks.
    /// </summary>
    int step;

    string selectedName = string.Empty;
    /// <summary>
    /// Index of the arrow child to show. Each step below 12 raises it twice, once on the correct
    /// click and once in next_Steps, so step n uses arrows 2n-1 and 2n (step 1 uses "1" and "2").
    /// </summary>
    int numArrow;
    public bool chooseItem;
    public string selectedItem;
    public static string clickedName;
    public static string clickedParentName;
    /// <summary>
    /// Set by item_check3 when a multi-hit step is done; Update clears it before calling
    /// next_Steps, so each set advances exactly once.
    /// </summary>
    public static bool nextStep;

    // Use this for initialization
    void Start()
    {
        
        GameObject baby = GameObject.Find("baby_khoc_1");
        baby.GetComponent<AudioSource>().PlayDelayed(2);
        // Step 1 becomes active five seconds after start, three seconds after the cry audio
        // begins.
        Invoke("Start1", 5);
    }

    void Start1()
    {
        step = 1;
        numArrow++;
        // An empty name matches no child, so this hides every MouseItems child.
        ShowOnlyChild(MouseItems, string.Empty, false);
        ShowOnlyChild(Arrows, "1", true);
        nextStep = false;
    }

    // Update is called once per frame
    void Update()
    {
        // Recomputed every frame so it always names the current step.
        selectedName = step.ToString();
        if (!string.IsNullOrEmpty(clickedName) && !string.IsNullOrEmpty(clickedParentName))
        {
            if (clickedParentName == "Tools")
            {
                // Only a click on the tool named after the current step counts; at step 3, for
                // example, only the Tools child "3" advances.
                if (clickedName == selectedName)
                {
                    #region set baby sound

                    if (step == 1)
                    {
                        GameObject baby = GameObject.Find("baby_khoc_1");
                        baby.GetComponent<AudioSource>().Pause();
                        GameObject babycuoi = GameObject.Find("baby_cuoi_2");
                        babycuoi.GetComponent<AudioSource>().PlayDelayed(1);
                        // At step 1 the baby's mouth switches from the "meu" child to the "cuoi"
                        // child under Body/baby/moi.
                        GameObject baby_cuoi = GameObject.Find("Body").transform.FindChild("baby").FindChild("moi").FindChild("cuoi").gameObject;
                        GameObject baby_meu = GameObject.Find("Body").transform.FindChild("baby").FindChild("moi").FindChild("meu").gameObject;
                        baby_cuoi.SetActive(true);
                        baby_meu.SetActive(false);
                        
                    }
                    #endregion
                    numArrow++;
                    if (step < 12)
                    {
                       
                        ShowOnlyChild(MouseItems, clickedName, true);
                        ShowOnlyChild(Arrows, numArrow.ToString(), true);
                        ShowOnlyChild(Checks, clickedName, true);
                        SetChildActive(Tools, clickedName, false);
                    }
                    else
                    {
                        GameObject baby1;
                        baby1 = GameObject.Find("Body1").transform.FindChild("baby1").gameObject;
                        foreach (Transform a in baby1.transform.FindChild("than1"))
                        {
                            // Shows only the "baby1_" child for this step, such as "baby1_13" at
                            // step 13, and hides the rest of than1.
                            if (a.name == "baby1_" + step)
                            {
                                a.gameObject.SetActive(true);

                                ShowOnlyChild(Arrows, numArrow.ToString(), true);
                                SetChildActive(Tools, clickedName, false);
                            }
                            else
                            {
                                a.gameObject.SetActive(false);
                            }
                        }
                        // Below 17 the step advances on the click itself; step 17 waits four
                        // seconds and finishes through next_Steps.
                        if (step == 17)
                        {
                            Invoke("next_Steps", 4);
                        }
                        else { step++; }
                    }

                    // Clearing both statics consumes the click so it is handled in one frame only.
                    clickedName = null;
                    clickedParentName = null;
                }
            }
        }

        if (nextStep == true)
        {
            nextStep = false;
            next_Steps();
        }
    }
    /// <summary>
    /// Called from item_check3 when an item touches its target. Shows the Items child for the
    /// current step, and for steps 2, 3, 4, 9, 10 and 11 schedules next_Steps after a delay; other
    /// steps wait for nextStep instead.
    /// </summary>
    public void showItems()
    {
        ShowOnlyChild(Items, selectedName, true);
        ShowOnlyChild(MouseItems, string.Empty, false);
        if (step == 2)
        {
            Invoke("next_Steps", 1);
        }
        if (step == 3)
        {
            GameObject b = GameObject.Find("dayron1");
			// Gravity makes the first child of "dayron1" fall. It is destroyed after 1.5 seconds
			// while the parent fades out over 3 seconds, and the step ends at 4 seconds.
			b.transform.GetChild(0).gameObject.GetComponent<Rigidbody2D>().gravityScale=1;
            Destroy(b.transform.GetChild(0).gameObject,1.5f);
            
            iTween.FadeTo(b, 0, 3f);
            Invoke("next_Steps", 4);
        }
        if (step == 4)
        {
          
            Invoke("next_Steps", 4);
        }
        if (step == 9)
        {
            Invoke("next_Steps", 4);
        }
        if (step == 10)
        {
            Invoke("next_Steps", 4);
        }
        if (step==11)
        {
            GameObject baby2 = GameObject.Find("Body").transform.FindChild("baby2").gameObject;
            GameObject baby1 = GameObject.Find("Body").transform.FindChild("baby").gameObject;
            // Step 11 hides Tools "0" through "10" plus "ban1" and swaps the baby object for
            // baby2.
            for (int i=0;i<11;i++)
            {
                SetChildActive(Tools, i.ToString(), false);
            }
            SetChildActive(Tools, "ban1", false);
            baby1.SetActive(false);
            baby2.SetActive(true);
            Invoke("next_Steps", 2);
        }

    }

    void next_Steps()
    {
        Instantiate(hieuung, new Vector3(0, 0, 0), Quaternion.identity);
        // Each completed step adds one point to the Scores component on bar and refreshes its
        // display.
        bar.GetComponent<Scores>().score ++ ;
        bar.GetComponent<Scores>().changeScore();
        ShowOnlyChild(Checks, selectedName, false);
        if (step < 12)
        {
            // Items stay visible after steps 2 and 5; step 5 also shows the mouse item and check
            // for step 6 ahead of time.
            if ((step != 2) && (step != 5))
            {
                ShowOnlyChild(Items, string.Empty, false);
            }
            if (step == 5)
            {
                ShowOnlyChild(MouseItems, "6", true);
                ShowOnlyChild(Checks, "6", true);
            }
            else if (step == 4)
            {
                GameObject a = GameObject.Find("dayron");
                a.SetActive(false);
            }
            else { ShowOnlyChild(MouseItems, string.Empty, false); }
            step++;
            // selectedName still holds the finished step here, so this hides that step's tool
            // before the arrow moves on.
            SetChildActive(Tools, selectedName, false);
            numArrow++;

            ShowOnlyChild(Arrows, numArrow.ToString(), true);
        }
        else
        {
			// At step 12 and above, the end sound plays at one second and the next level loads at
			// seven.
			Invoke("playSoundEnd",1);
		   	Invoke("toShow",7);
            step++;
        }
    }

    /// <summary>
    /// Coroutine loop: shows "moi_3" 1.5 seconds after it starts, "moi_4" 1.5 seconds later, then
    /// restarts itself, so it cycles every three seconds while step is 4 or 6.
    /// </summary>
    IEnumerator ChangeMouse()
    {
        yield return new WaitForSeconds(1.5f);
        if (step == 4 || step == 6) { ShowOnlyChild(moi, "moi_3", true); }
        yield return new WaitForSeconds(1.5f);
        if (step == 4 || step == 6)
        {
            ShowOnlyChild(moi, "moi_4", true);
            StartCoroutine(ChangeMouse());

        }

    }
	void toShow (){
		GameObject saveAa = GameObject.Find("hide");
		DontDestroyOnLoad(saveAa);
		Application.LoadLevel(Application.loadedLevel+1);
	}
	void playSoundEnd(){
		if (soundEnd != null)
		{
			
			Instantiate(hieuung, new Vector3(0, 0, 0), Quaternion.identity);
			soundEnd.GetComponent<AudioSource>().Play();
		}
		
	}
    IEnumerator changeScences()
    {
        yield return new WaitForSeconds(0.7f);      
    }
    /// <summary>
    /// Sets the child named tname to val and deactivates every other direct child.
    /// </summary>
    void ShowOnlyChild(GameObject parent, string tname, bool val)
    {
        foreach (Transform child in parent.transform)
        {
            if (child.name == tname)
            {
                child.gameObject.SetActive(val);
            }
            else
            {
                child.gameObject.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Unlike ShowOnlyChild, this leaves children with other names untouched.
    /// </summary>
    void SetChildActive(GameObject parent, string tname, bool val)
    {
        foreach (Transform child in parent.transform)
        {
            if (child.name == tname)
            {
                child.gameObject.SetActive(val);
            }
        }
    }
    /// <summary>
    /// Holds the Scores component that next_Steps updates.
    /// </summary>
    public GameObject bar;
}
