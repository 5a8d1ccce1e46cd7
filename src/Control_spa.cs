using UnityEngine;

/// <summary>
/// The spa tools hand over intMouse, intMuiten and intButton; when they change, only the children
/// named after them are shown under MouseItems, Arrows and Tools.
/// </summary>
public class Control_spa : MonoBehaviour {
    public int intMouse, intMuiten, intButton;
    public GameObject MouseItems;
    public GameObject Arrows;
    public GameObject Tools;
    int shownMouse, shownMuiten, shownButton;

    // Update is called once per frame
    void Update () {
        // Left alone between hand-overs, so the level's step manager is not fought.
        if (intMouse != shownMouse || intMuiten != shownMuiten || intButton != shownButton)
        {
            shownMouse = intMouse;
            shownMuiten = intMuiten;
            shownButton = intButton;
            ShowOnlyChild(MouseItems, intMouse.ToString());
            ShowOnlyChild(Arrows, intMuiten.ToString());
            ShowOnlyChild(Tools, intButton.ToString());
        }
    }

    void ShowOnlyChild(GameObject parent, string tname)
    {
        foreach (Transform child in parent.transform)
        {
            if (child.name == tname)
            {
                child.gameObject.SetActive(true);
            }
            else
            {
                child.gameObject.SetActive(false);
            }
        }
    }
}
