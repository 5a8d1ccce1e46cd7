/*
 * Keeps a shared flag for whether sound is paused, and a click on the object named music flips it.
 * Every frame, each instance writes the flag into AudioListener.pause and fades itself to full
 * alpha, or to 0.6 when sound is paused.
 */
using UnityEngine;

public class btn_sound : MonoBehaviour {
    public static bool musicPause = false;

    void Start()
    {
        if (name == "music" && !musicPause) //Kiem tra nut, khong bam mo nhac
        {
            AudioListener.pause = musicPause;
        }
    }

    void Update()
    {
        if (!musicPause) //Khi bam mo nhac
        {
            iTween.FadeTo(gameObject, 1f, 0.2f);
            AudioListener.pause = musicPause;
        }
        else
        {
            AudioListener.pause = musicPause; //Khi bam tat nhac
            iTween.FadeTo(gameObject, 0.6f, 0.2f);

        }
    }

    void OnMouseDown()
    {
        if (name == "music")//bam vao nut music
        {
            // The flag is static, so every btn_sound instance picks up the new state on its next
            // Update.
            musicPause = !musicPause;
            if (!musicPause)
            {
                iTween.FadeTo(gameObject, 1f, 0.2f);
                AudioListener.pause = musicPause;
            }
            else
            {
                AudioListener.pause = musicPause;
                iTween.FadeTo(gameObject, 0.6f, 0.2f);
            }
        }

    }

}
