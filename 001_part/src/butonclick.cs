using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Each list button selects the object whose name equals its label text, or deselects it if already
/// selected, then closes search.
/// </summary>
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
        // The object is resolved once at Start by name, so the label must match an active object
        // name at that moment.
        Obj = GameObject.Find(t.text);
        searchGa = GameObject.Find("search");
    }

    void TaskOnClick()
    {
        if (GameObject.Find("Game").GetComponent<kmain>().objectname == t.text)
        {
            Obj.GetComponent<Renderer>().material = Obj.GetComponent<knewobjects>().materials[0];
            // Deselect stores the string k as objectname instead of empty.
            GameObject.Find("Game").GetComponent<kmain>().objectname = "k";
            GameObject.Find("Game").GetComponent<kmain>().selectedobj = false;
            // When faded, the renderer gets materials[1] back, keeping the object faded after
            // deselection.
            if (Obj.GetComponent<knewobjects>().knmaterial == 1)
            {
                Color objcolor = Obj.GetComponent<Renderer>().material.color;

                Renderer rend = Obj.GetComponent<Renderer>();
                rend.enabled = true;
                rend.sharedMaterial = Obj.GetComponent<knewobjects>().materials[1];

                GameObject.Find("Game").GetComponent<kmain>().objectname = "k";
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
