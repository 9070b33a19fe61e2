/*
 * Switches a panel between an animation view and a 3D object view, swapping icons, title and info
 * text, and copies the mode into kmain.cheakAnimationor3d on GameObjectmain. conviewd records
 * which view is shown, false for animation and true for 3D. Start forces the animation view, and
 * each hidek call flips to the other view.
 */
using UnityEngine;
using UnityEngine.UI;



public class animationsnd3dobj : MonoBehaviour
{





    public bool conviewd ;
    public  GameObject Mainanimation;
    public  GameObject Main3d;

    public GameObject Mainanimation_icon;
    public GameObject Main3d_icon;

    public GameObject GameObjectmain;
	public float speed = 1f;

    public UnityEngine.UI.Text objname;

    public UnityEngine.UI.Text Content;
    private bool first ;
    // Use this for initialization
    public void Start ()
    {
            first = true;
            conviewd = false;

             Mainanimation_icon.SetActive(true);
            Mainanimation.SetActive(true);
         // Start sets this flag true, while hidek sets it false when it returns to animation mode.
         GameObjectmain.GetComponent<kmain> ().cheakAnimationor3d = true;

        objname.text = "Animation mode";
            Content.text = "Please enter into 3D view and select an object to view information";
            Main3d.SetActive(false);
     
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    public void hidek()
    {
        
        // When leaving 3D, the animation icon is hidden and the 3D icon shown, so the visible icon
        // names the view a click would switch to.
        if (conviewd == true)
        {
            Main3d.SetActive(false);
            Mainanimation.SetActive(true);
            Mainanimation_icon.SetActive(false);
            Main3d_icon.SetActive(true);
            conviewd = false;



            objname.text = "Animation mode";
            Content.text = "Please enter into 3D view and select an object to view information";

            GameObjectmain.GetComponent<kmain>().cheakAnimationor3d =false;
           
        }
        else
        {
            conviewd = true;
            Mainanimation.SetActive(false);
            Main3d.SetActive(true);
            Main3d_icon.SetActive(false);
            Mainanimation_icon.SetActive(true);


            // The title comes from kmain.objectname on the object named Game, which holds the
            // current selection.
            objname.text = GameObject.Find("Game").GetComponent<kmain>().objectname;
            GameObjectmain.GetComponent<kmain>().cheakAnimationor3d = true;

            // An empty kmain.objectname means nothing is selected, so a prompt is shown instead of
            // a blank title and info.
            if (objname.text == string.Empty)
            {
                objname.text = "Select An Object";
                Content.text = "Select an object for more information";
            }
            else
            {
                // The text of the object called Objectname is used as a scene object name, and
                // that object's knewobjects.objectinfo becomes the info text.
                string key = GameObject.Find("Objectname").GetComponent<Text>().text;
                Content.text = GameObject.Find(key).GetComponent<knewobjects>().objectinfo;
            }
            

            
        }
        
    }



}
