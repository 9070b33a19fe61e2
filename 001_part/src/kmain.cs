using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Holds the selection: Brain lists the parts, objectname names the selected one (empty when none).
/// </summary>
public class kmain : MonoBehaviour {
    public GameObject[] Brain;
    public string objectname;
    public bool selectedobj;
    public bool cheakAnimationor3d;

    /// <summary>
    /// Highlights the named part, returns the one selected before to its own material, shows the
    /// name and the part's info, and speaks the name while that is switched on.
    /// </summary>
    public void setobjdetails(string name)
    {
        for (int i = 0; i < Brain.Length; i++)
        {
            knewobjects part = Brain[i].GetComponent<knewobjects>();
            if (Brain[i].name == objectname)
            {
                Brain[i].GetComponent<Renderer>().material = part.materials[part.knmaterial];
            }
            if (Brain[i].name == name)
            {
                Brain[i].GetComponent<Renderer>().material = part.materials[2];
                GameObject.Find("Content").GetComponent<Text>().text = part.objectinfo;
            }
        }
        objectname = name;
        GameObject.Find("Objectname").GetComponent<Text>().text = name;
        if (GetComponent<TTSDemoSceneManager>().Audio_objectname)
        {
            GetComponent<TTSDemoSceneManager>().play_obj(name);
        }
    }
}
