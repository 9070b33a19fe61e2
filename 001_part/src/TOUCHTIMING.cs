/*
 * Turns a short, still tap on the first touch into a select-or-deselect action on the object whose
 * name was last passed to getclick. Update tracks the touch: Began records the time and clears
 * moved, Moved marks a drag, and Ended on an undragged touch within 0.5 seconds sets kstatus. A
 * tap then acts only if a physics ray from the pointer hits a collider, the pointer is not over
 * UI, and no active "drawingpanel" object exists. Selection state lives in kmain on the "Game"
 * object, and faded state lives in each object's knewobjects component.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
public class TOUCHTIMING : MonoBehaviour {
    private float TouchTime;
    private bool moved;
    public bool kstatus;
    public bool click;
    public string selectobjname;

    // Use this for initialization
    void Start () {
        kstatus = false;
        click = false;
    }
    public void getclick(string name)
    {
        selectobjname = name;
        click = true;
    }
	void Update () {
        if (Input.touchCount == 0)
        {
            return;
        }
        Touch mytouch = Input.touches[0];
        // Both flags are reset on every frame that has a touch, so a tap is acted on at most once.
        click = false;
        kstatus = false;
       
        if (mytouch.phase == TouchPhase.Began)
        {
            TouchTime = Time.time;
            moved = false;
        }
        if (mytouch.phase == TouchPhase.Moved)
        {
            // Any movement makes the touch a drag, whose end neither selects nor counts as long.
            kstatus = false;
            moved = true;
        }
        if (mytouch.phase == TouchPhase.Ended && !moved)
        {
            // A tap counts only if it ends within 0.5 seconds of touch-down.
            if (Time.time - TouchTime <= 0.5)
            {
                kstatus = true;
            }
            else
            {
                kstatus = false;
                // A still touch held longer than 0.5 s only writes "long" and its start time to
                // the infotext label.
                GameObject.Find("infotext").GetComponent<Text>().text = "long" + TouchTime;
            }
        }
        if (kstatus)
        {
            click = false;
            kstatus = false;
            // The target is looked up by selectobjname, not taken from the raycast hit; the hit
            // only decides whether the tap acts.
            GameObject obj = GameObject.Find(selectobjname);
            Ray mray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            if (Physics.Raycast(mray, out hit) && !IsPointerOverUIObject() && !GameObject.Find("drawingpanel"))
            {
                // Tapping the object that kmain already holds deselects it: materials[0] goes back
                // on, kmain's name and flag are cleared, and the info labels are reset.
                if (GameObject.Find("Game").GetComponent<kmain>().objectname == obj.name) {
                    obj.GetComponent<Renderer>().material = obj.GetComponent<knewobjects>().materials[0];
                    GameObject.Find("Game").GetComponent<kmain>().objectname = string.Empty;
                    GameObject.Find("Game").GetComponent<kmain>().selectedobj = false;
                    // A knmaterial of 1 marks an object faded by childActive; it gets materials[0]
                    // as its shared material, and the mark goes back to 0.
                    if (obj.GetComponent<knewobjects>().knmaterial == 1)
                    {
                        Renderer rend = obj.GetComponent<Renderer>();
                        rend.enabled = true;
                        rend.sharedMaterial = obj.GetComponent<knewobjects>().materials[0];

                        GameObject.Find("Game").GetComponent<kmain>().objectname = string.Empty;
                        GameObject.Find("Game").GetComponent<kmain>().selectedobj = false;

                        obj.GetComponent<knewobjects>().knmaterial = 0;

                    }
                    GameObject.Find("hideothertxt").GetComponent<Text>().color =Color.white;
                    GameObject.Find("hideothertxt").GetComponent<Text>().text = "Hide Others";
                    GameObject.Find("Objectname").GetComponent<Text>().text = "Select an object";
                    GameObject.Find("Content").GetComponent<Text>().text = "Select an object for more information";



                }
                else
                {
                    // Any other object becomes the selection through kmain.setobjdetails.
                    GameObject.Find("fadeothertxt").GetComponent<Text>().color = Color.white;
                    GameObject.Find("Game").GetComponent<kmain>().setobjdetails(obj.name);
                    GameObject.Find("Game").GetComponent<kmain>().selectedobj = true;
                    
                }

            }
        }

    }
    /// <summary>
    /// Determines whether the pointer is over UI object
    /// </summary>
    /// <returns><c>true</c> if pointer is over UI object.</returns>
    private bool IsPointerOverUIObject()
    {
        // Builds a pointer event at the cursor and raycasts it against every UI raycaster of the
        // current EventSystem; any hit means the pointer is over UI.
        PointerEventData eventDataCurrentPosition = new PointerEventData(EventSystem.current);
        eventDataCurrentPosition.position = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
        List<RaycastResult> results = new List<RaycastResult>();
        EventSystem.current.RaycastAll(eventDataCurrentPosition, results);
        return results.Count > 0;
    }
}
