/*
 * Detects a quick double tap and, when it lands on a collider away from UI while kmain reports a
 * selection, restores the selected object's material and clears the selection and its info texts.
 * Update times the current touch and starts singleOrDouble when a short tap ends, and the
 * coroutine waits before reading the stored touch's tap count.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class bgtouchdeselect : MonoBehaviour
{
    private float touchDuration = 0.0f;
    Touch touch;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (Input.touchCount > 0)
        {
            // Time adds up only while a touch is present and resets to zero once none is, so each
            // tap is timed on its own: a 0.15 s tap qualifies, a 0.25 s press does not.
            touchDuration += Time.deltaTime;

            touch = Input.GetTouch(0);
            if (touch.phase == TouchPhase.Ended && touchDuration < 0.2f)
                StartCoroutine("singleOrDouble");
        }
        else
            touchDuration = 0.0f;
    }


    private IEnumerator singleOrDouble()
    {
        yield return new WaitForSeconds(0.3f);
        // Reads the touch field as Update last copied it, not a fresh query of Input.
        if (touch.tapCount == 1)
        {
            Debug.Log("Single");
        }

        else if (touch.tapCount == 2)
        {
            StopCoroutine("singleOrDouble");
            Debug.Log("Double");


            Ray ray;
            RaycastHit hit;
            ray = Camera.main.ScreenPointToRay(Input.mousePosition);
          
            if (Physics.Raycast(ray, out hit) && !IsPointerOverUIObject() && GameObject.Find("Game").GetComponent<kmain>().selectedobj == true)
            {
             
                // The key is read before objectname is cleared below, because the later lookups
                // need it.
                string key = GameObject.Find("Game").GetComponent<kmain>().objectname;
                GameObject.Find(key).GetComponent<Renderer>().material = GameObject.Find(key).GetComponent<knewobjects>().materials[0];


              

                GameObject.Find("Game").GetComponent<kmain>().objectname = string.Empty;
                GameObject.Find("Game").GetComponent<kmain>().selectedobj = false;
                // Objects with knmaterial 1 also get their renderer re-enabled and their shared
                // material set to materials[1], replacing the materials[0] set just above.
                if (GameObject.Find(key).GetComponent<knewobjects>().knmaterial == 1)
                {
                    GameObject.Find(key).GetComponent<Renderer>().enabled = true;
                    GameObject.Find(key).GetComponent<Renderer>().sharedMaterial = GameObject.Find(key).GetComponent<knewobjects>().materials[1];

                    GameObject.Find("Game").GetComponent<kmain>().objectname = string.Empty;
                    GameObject.Find("Game").GetComponent<kmain>().selectedobj = false;
                }

                GameObject.Find("Objectname").GetComponent<Text>().text = "Select an object";
                GameObject.Find("Content").GetComponent<Text>().text = "Select an object for more information";



            }




        }
    }





    void OnMouseDown()
    {
      
   

    }



    private bool IsPointerOverUIObject()
{
    // Returns true when the event system raycast hits any UI element under the pointer, so taps on
    // UI do not deselect.
    PointerEventData eventDataCurrentPosition = new PointerEventData(EventSystem.current);
    eventDataCurrentPosition.position = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
    List<RaycastResult> results = new List<RaycastResult>();
    EventSystem.current.RaycastAll(eventDataCurrentPosition, results);
    return results.Count > 0;
}

}
