/*
 * Toggles the object writeG on and off with each click_ call, tinting the image on ii while writeG
 * is shown.
 */
using UnityEngine;
using UnityEngine.UI;
public class drawbtn : MonoBehaviour {
    public bool clicked;
    public GameObject writeG;
    private Color highlight;
    public GameObject ii;
   
	// Use this for initialization
	void Start () {
        // clicked starts true, so the first click_ shows writeG and the next one hides it.
        clicked = true;
        highlight = new Color(0f, 150f, 255f, 255f);
    
   }
	
	public void click_ () {
        if (clicked == true)
        {
           
            highlight = new Color(0f, 150f, 255f, 255f);
            ii.GetComponent<Image>().color = highlight;
           
            writeG.SetActive(true);
            clicked = false;
        }
      else
        {
            writeG.SetActive(false);
            ii.GetComponent<Image>().color = Color.white;
            clicked = true;
        }


    }
}
