/*
 * Runs the dress-up scene. ToolsClicked, closeBoard and iconClicked write the clicked object's
 * name and its parent's name into the static clickedName and parrentName, and Update handles that
 * pair once and then clears it. The parent name picks the action: open an icon panel from Tools,
 * close it through khung, page the vay icons with muiten, or toggle a worn item in the Items group
 * of the same name. toShow plays the end effect and loads the next level four seconds later.
 */
using UnityEngine;
using System.Collections;

public class _GMDress : MonoBehaviour {
	public static string clickedName;
	public static string parrentName;
	public GameObject saoall;
	/// <summary>
	/// Static, so the chosen hair number carries over scene loads; 0 means none chosen yet and
	/// becomes 1 in Start.
	/// </summary>
	static public int numHair = 0;
	private int numIndex=1;
	/// <summary>
	/// Page of the vay icons, kept in the range 1 to 2.
	/// </summary>
	private int numVay = 1;
	public static bool nextScence=false;
    public GameObject soundEnd;
    #region test string

    public static string eyesItem = "0";
    public static string lipsItem;
    public static string longmi;
    public static string maskItem;
    #endregion

    // Use this for initialization
    void Start () {
        if (numHair == 0)
        {
            numHair = 1;
        }
        GameObject hairs;
       
        // Shows only the hair child named after numHair under BodyAll/body/front/toc.
        hairs = GameObject.Find("BodyAll").transform.FindChild("body").FindChild("front").FindChild("toc").gameObject;
        foreach (Transform hairTran in hairs.transform)
        {
            if (hairTran.name == numHair.ToString())
            {
                hairTran.gameObject.SetActive(true);
            }
            else
            {
                hairTran.gameObject.SetActive(false);
            }
        }
    }

	// Update is called once per frame
	void Update () {
		if (!string.IsNullOrEmpty(parrentName) && !string.IsNullOrEmpty(clickedName))
        {
            if (parrentName == "Tools")
            {
               
                // Choosing a tool opens the khung frame and its matching icon panel, then hides
                // all tools.
                showIcon(true);
                ShowTool(false);
                
            }
            else if (parrentName == "khung")
            {
                // Closing the frame brings the tools back and hides every icon panel and the
                // frame.
                ShowTool(true);
                showIcon(false);
                ShowKhung(false);
                
            }
            else if (parrentName == "muiten")
            {
                if (clickedName == "add")
                {
                    numVay++;
                }
                else
                {
                    numVay--;
                }

                // Wraps both ways: 2 with "add" becomes 3 and wraps to 1; 1 with any other name
                // becomes 0 and wraps to 2.
                if (numVay > 2)
                {
                    numVay = 1;
                }

                if (numVay < 1)
                {
                    numVay = 2;
                }
                GameObject vays1;
                vays1 = GameObject.Find("Icons").transform.FindChild("vay").gameObject;
                foreach (Transform itemTrann in vays1.transform)
                {
                    if (itemTrann.name == numVay.ToString())
                    {
                        itemTrann.gameObject.SetActive(true);
                    }
                    else if (itemTrann.name != "muiten")
                    {
                        itemTrann.gameObject.SetActive(false);
                    }
                }
            }
            else if(parrentName =="1"||parrentName=="2")
            {
                // Icons on the vay pages have parents named "1" or "2", but their items live under
                // Items/vay.
                parrentName = "vay";
                showItems();
            }
            else
            {
                showItems();
            }
            // Clearing both names consumes the click so it is handled once.
            parrentName = null;
            clickedName = null;
            
                
        }
	}
    public void toShow()
    {
        if (soundEnd != null)
        {
            Instantiate(saoall, new Vector3(0, 0, 0), Quaternion.identity);
            soundEnd.GetComponent<AudioSource>().Play();
        }

        // The level change happens four seconds later in playSoundEnd, whether or not soundEnd is
        // set.
        Invoke("playSoundEnd",4);
    }
    void playSoundEnd()
    {
        
        Application.LoadLevel(Application.loadedLevel+1);
		// When reached through btnShow in ButtonClicked, BodyAll was marked DontDestroyOnLoad, so
		// this position carries into the loaded level.
		GameObject body =GameObject.Find ("BodyAll");
		body.transform.position = new Vector3(0.2f,0.2f,0);
    }
    void ShowTool(bool val)
    {
        GameObject ItemParrent;    
        ItemParrent = GameObject.Find("Tools");
        foreach(Transform itemTrans in ItemParrent.transform)
        {
            itemTrans.gameObject.SetActive(val);
        }
    
    }
    void ShowKhung(bool val)
    {
        GameObject ItemParrent;
        ItemParrent = GameObject.Find("khung");
        foreach (Transform itemTrans in ItemParrent.transform)
        {
            	itemTrans.gameObject.SetActive(val);
        }

    }
    void showIcon(bool val)
    {
        ShowKhung(true);
        GameObject ItemParrent;
        ItemParrent = GameObject.Find("Icons");
        foreach (Transform itemTrans in ItemParrent.transform)
        {
            if (itemTrans.name == clickedName)
            {
                itemTrans.gameObject.SetActive(val);
            }
            else
            {
                itemTrans.gameObject.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Spawns saoall slightly above center, then toggles the clicked item in its group and hides
    /// the rest. A group therefore shows at most one item, and clicking the worn one removes it.
    /// </summary>
    void showItems() 
	{
        
        Instantiate(saoall, new Vector3(0, 0.5f, 0), Quaternion.identity);
		GameObject ItemParrent;
		ItemParrent = GameObject.Find("Items").transform.FindChild(parrentName).gameObject;
        
		foreach(Transform itemTrans in ItemParrent.transform)
		{
		   
			if(itemTrans.name==clickedName)
			{
				if(!itemTrans.gameObject.activeSelf)
					itemTrans.gameObject.SetActive(true);

				else
					itemTrans.gameObject.SetActive(false);
			}
			else
			{
				itemTrans.gameObject.SetActive(false);
			}
		}
	}
	void deactive()
	{
		saoall.SetActive(false);	
	}
	IEnumerator changeScence(bool showw){
		yield return new WaitForSeconds(1f);
		
	}
	
}
