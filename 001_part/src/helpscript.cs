/*
 * Toggles a help panel and tints the Helpg image blue while the panel is open and white while it
 * is closed; clicked is true while the panel is closed.
 */
using UnityEngine;
using UnityEngine.UI;
public class helpscript : MonoBehaviour
{
    public bool clicked;
    public GameObject helppanel;
    public GameObject Helpg;

    // Use this for initialization
    void Start()
    {
        clicked = true;
    }

    public void click_()
    {

        // GameObject.Find returns only active objects, so the toggle is ignored while any object
        // named whiteLabel, BackLabel or Search is showing.
        if (GameObject.Find("whiteLabel") == null && GameObject.Find("BackLabel") == null && GameObject.Find("Search") == null)
        {
            if (clicked == true)
            {
                clicked = false;
                helppanel.SetActive(true);
                Helpg.GetComponent<Image>().color = new Color32(0, 150, 255, 255);
            }
            else
            {
                clicked = true;
                helppanel.SetActive(false);
                Helpg.GetComponent<Image>().color = Color.white;
            }


        }
    }
}
