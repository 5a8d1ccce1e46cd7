using UnityEngine;

public class close_ads : MonoBehaviour {
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnMouseDown()
    {
        // www must be active, since Find only sees active objects.
        GameObject obj = GameObject.Find("www");
        obj.SetActive(false);
    }

}
