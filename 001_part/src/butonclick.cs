/*
 * Makes a list button select or deselect the object named by its own label, then closes the
 * search. The toggle uses the same kmain state as a tap in TOUCHTIMING. After it, search_.click_
 * runs, search_.clicked is set and the search object is hidden.
 */
using UnityEngine;
using UnityEngine.UI;
public class butonclick : MonoBehaviour {
   public Button btn;
    public Text t;
    public GameObject Obj;
    public GameObject searchGa;
    void Start()
    {
   
        btn = GetComponent<Button>();
        btn.onClick.AddListener(TaskOnClick);
        t = GetComponentInChildren<Text>();
        // GameObject.Find returns only active objects, so "search" must be active when Start runs
        // for the later SetActive call to have a target.
        searchGa = GameObject.Find("search");
    }

    void TaskOnClick()
    {
        // The object is resolved by name at each press, because PlanetSearch relabels the items.
        Obj = GameObject.Find(t.text);
        if (GameObject.Find("Game").GetComponent<kmain>().objectname == t.text)
        {
            Obj.GetComponent<Renderer>().material = Obj.GetComponent<knewobjects>().materials[0];
            GameObject.Find("Game").GetComponent<kmain>().objectname = string.Empty;
            GameObject.Find("Game").GetComponent<kmain>().selectedobj = false;
            // For an object marked faded (knmaterial 1), the shared material is set to
            // materials[1] and the mark is left as it is.
            if (Obj.GetComponent<knewobjects>().knmaterial == 1)
            {
                Renderer rend = Obj.GetComponent<Renderer>();
                rend.enabled = true;
                rend.sharedMaterial = Obj.GetComponent<knewobjects>().materials[1];

                GameObject.Find("Game").GetComponent<kmain>().objectname = string.Empty;
                GameObject.Find("Game").GetComponent<kmain>().selectedobj = false;

            }
            GameObject.Find("Objectname").GetComponent<Text>().text = "Select An Object";
            GameObject.Find("Content").GetComponent<Text>().text = "Select An Object for More information";



        }
        else
        {
            GameObject.Find("Game").GetComponent<kmain>().setobjdetails(t.text);
            GameObject.Find("Game").GetComponent<kmain>().selectedobj = true;
        }
        print("oneeeeeeeee");
        GameObject.Find("Game").GetComponent<search_>().click_();
        GameObject.Find("Game").GetComponent<search_>().clicked = true;
        searchGa.SetActive(false);
    }

}
