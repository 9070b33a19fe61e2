/*
 * Keeps this Image's sprite in step with background.backchange every frame, using sprBlack when it
 * is true and sprWhite otherwise; exit toggles the help state through helpscript on Game and then
 * hides this object.
 */
using UnityEngine;
using UnityEngine.UI;

public class helpimgauto : MonoBehaviour {

    public Sprite sprBlack;
    public Sprite sprWhite;
    Image image;
    public GameObject backgroundObject;
    
    void Start () { 
    image = this.gameObject.GetComponent<Image>();
	}
	
	// Update is called once per frame
	void Update () {
        if (backgroundObject.GetComponent<background>().backchange)
        {
            image.sprite = sprBlack;
        }
        else
        {
            image.sprite = sprWhite;
        }
	}


    public void exit()
    {
        GameObject.Find("Game").GetComponent<helpscript>().click_();
        this.gameObject.SetActive(false);
    }
}
