/*
 * Handles clicks on menu and scene buttons. Every press plays the "soundbutton" audio, then the
 * clicked object's own name picks the action. Most actions change level with Application.LoadLevel
 * and mark objects such as "BodyAll", "hide", "Sounds" and "bgSound" with DontDestroyOnLoad so
 * they survive the load. The replay button destroys those kept objects and resets static state on
 * other classes before returning to level 0. The sound button pauses all audio through
 * AudioListener.pause.
 */
using UnityEngine;
using System.Collections;

public class ButtonClicked : MonoBehaviour
{
    /// <summary>
    /// Flipped by each press of "btnSound"; true means audio is paused and the button is drawn at
    /// 0.6 alpha.
    /// </summary>
    public bool musicPause;
    public Sprite musicoff;
    Sprite oldSprite;
    SpriteRenderer sprender;
    int thisLevel;
    public GameObject firstButton;
    public GameObject secondButton;
    // Use this for initialization
    void Start ()
    {
        sprender = GetComponent<SpriteRenderer>();
        oldSprite = sprender.sprite;
        // Level index captured once at start; "boy" and "girl" load levels relative to it.
        thisLevel = Application.loadedLevel;
    }
	
	// Update is called once per frame
	void Update ()
    {
        
        
    }
    void OnMouseDown()
    {
        GameObject buttonSound = GameObject.Find("soundbutton");
        buttonSound.GetComponent<AudioSource>().Play();


        // The name checks are separate ifs rather than else-ifs, but a GameObject has one name, so
        // at most one block runs per click.
        if (this.name=="boy")
        {
            GameObject saved = GameObject.Find("BodyAll");
            // Renaming to "BodyAll_1" (or "BodyAll_2" in the girl branch) records the choice on
            // the kept object itself.
            saved.name = "BodyAll_1";
            DontDestroyOnLoad(saved);
            Application.LoadLevel(thisLevel+1);
            GameObject hide = GameObject.Find("hide");
            DontDestroyOnLoad(hide);

        }
        if (this.name == "girl")
        {
            GameObject saved = GameObject.Find("BodyAll");
            saved.name = "BodyAll_2";
            DontDestroyOnLoad(saved);
            Application.LoadLevel(thisLevel-1);
            GameObject hide = GameObject.Find("hide");
            DontDestroyOnLoad(hide);
        }
        if (this.name == "btnSound")
        {
            musicPause = !musicPause;

            // FadeTo with a duration of 0 sets the alpha at once: 1 while audio plays, 0.6 while
            // paused.
            if (musicPause != true)
            {
                iTween.FadeTo(gameObject, 1f, 0f);
            }

            else
            {
                iTween.FadeTo(gameObject, 0.6f, 0f);

            }

            AudioListener.pause = this.musicPause;

            
           
        }
        if (this.name == "btnNext")
        {
            GameObject saved = GameObject.Find("hide");
            DontDestroyOnLoad(saved);
            Application.LoadLevel(Application.loadedLevel + 1);
			Debug.Log (Application.loadedLevel);
        }
        if (this.name == "btnBack")
        {
			// Before returning to level 2, sets to true the static on _GMIntro that matches the
			// level being left (3, 4 or 5).
			if(Application.loadedLevel==3){
				_GMIntro.f1=true;
			}
			if(Application.loadedLevel==4){
				_GMIntro.f2=true;
			}
			if(Application.loadedLevel==5){
				_GMIntro.f3=true;
			}
            Application.LoadLevel(2);
        }
        if (this.name == "btnTwit")
        {

        }
        if (this.name == "btnPlay")
        {
            GameObject saved = GameObject.Find("hide");
            DontDestroyOnLoad(saved);
            GameObject bgsound = GameObject.Find("bgSound");//find sound
            DontDestroyOnLoad(bgsound);//save bg sound
            Debug.Log(bgsound.name);
            // Loads level 1 one second later through loadScene instead of at once.
            StartCoroutine(loadScene(1, 1f));//load play scence with coroutine
            
        }
        if (this.name == "btnShow")
        {

            GameObject body = GameObject.Find("BodyAll");
            DontDestroyOnLoad(body);
            GameObject hide = GameObject.Find("hide");
            DontDestroyOnLoad(hide);
            GameObject sounds = GameObject.Find("Sounds");
            DontDestroyOnLoad(sounds);

            GameObject gm = GameObject.Find("GM");
            gm.GetComponent<_GMDress>().toShow();
        }
        if (this.name == "btnSkip")
        {
        }
        if (this.name == "btnReset")
        {

        }
        if (this.name == "btnReplay")
        {
			// Destroys the objects kept earlier with DontDestroyOnLoad, then clears static state
			// in ItemsClicked and GM_Danlen for a new round.
			GameObject saved = GameObject.Find("BodyAll");			
			Destroy(saved);
			GameObject hide = GameObject.Find("hide");
			Destroy(hide);
			GameObject sounds = GameObject.Find("Sounds");
			Destroy(sounds);
			Application.LoadLevel(0);
			ItemsClicked.numSort = 0;
			GM_Danlen.ao = string.Empty;

        }
        if (this.name == "btnMoreGame")
        {

        }
        if (this.name == "btnImage1")
        {

        }
        if (this.name == "btnImage2")
        {

        }
        if (this.name == "btnSave")
        {

        }
        if (this.name == "btnPrint")
        {

        }
        if (this.name == "btnLogo")
        {
        }
    }
    /// <summary>
    /// Coroutine that waits delay seconds of scaled game time, then loads the given level index.
    /// </summary>
    IEnumerator loadScene(int level,float delay)
    {
        yield return new WaitForSeconds(delay);
        Application.LoadLevel(level);
    }
}
