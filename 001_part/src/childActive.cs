/*
 * Acts on a fixed set of objects assigned in the inspector: it shows or hides them all, and fades
 * or unfades them by swapping shared materials. Each object's knewobjects component holds
 * materials[0] as the normal look and materials[1] as the faded one, with knmaterial recording
 * which is on (0 or 1); TOUCHTIMING and butonclick read that same mark. The fadeimg text turns
 * blue when something is faded and white when it is restored.
 */
using UnityEngine;
using UnityEngine.UI;
public class childActive : MonoBehaviour {
  public  GameObject[] Childgameobject;
    private Color myColor;
    public GameObject fadeimg;
    Renderer rend;

    // Use this for initialization
    void Start () {
        myColor = new Color(0f, 150f, 255f, 255f);
	}
    public void Activechild()
    {
       
        for (int i = 0; i < Childgameobject.Length; i++)
        {
            Childgameobject[i].SetActive(true);
        }
    }
    public void DeActivechild()
    {
        
        for (int i = 0; i < Childgameobject.Length; i++)
        {
            Childgameobject[i].SetActive(false);
        }
    }

    public void fadecild()
    {
        print("ok");
        for (int i = 0; i < Childgameobject.Length; i++)
        {
            // Only objects not already faded are switched, so a second call changes nothing.
            if (Childgameobject[i].GetComponent<knewobjects>().knmaterial == 0)
           
            {
                rend = Childgameobject[i].GetComponent<Renderer>();
                rend.enabled = true;
                rend.sharedMaterial = Childgameobject[i].GetComponent<knewobjects>().materials[1];
                Childgameobject[i].GetComponent<knewobjects>().knmaterial = 1;
                fadeimg.GetComponent<Text>().color = new Color32(0, 150, 255, 255);
            }
           
        }
    }
    public void UNfadchild()
    {
        print("ok in fadechild");
        for (int i = 0; i < Childgameobject.Length; i++)
        {
            // Every object is restored whatever its mark, and its mark is set back to 0.
            rend = Childgameobject[i].GetComponent<Renderer>();
            rend.enabled = true;
            rend.sharedMaterial = Childgameobject[i].GetComponent<knewobjects>().materials[0];
            Childgameobject[i].GetComponent<knewobjects>().knmaterial = 0;
            fadeimg.GetComponent<Text>().color = Color.white;
        }
    }
    /// <summary>
    /// Restores only objects marked faded and leaves the rest untouched, which gives the same end
    /// state as UNfadchild.
    /// </summary>
    public void Fadeother()
    {
        print("ok in fadechild");
        for (int i = 0; i < Childgameobject.Length; i++)
        {
            if (Childgameobject[i].GetComponent<knewobjects>().knmaterial == 1)
            {
                rend = Childgameobject[i].GetComponent<Renderer>();
                rend.enabled = true;
                rend.sharedMaterial = Childgameobject[i].GetComponent<knewobjects>().materials[0];
                Childgameobject[i].GetComponent<knewobjects>().knmaterial = 0;
                fadeimg.GetComponent<Text>().color = Color.white;
            }
        }
    }
    public void Activeall()
    {
        print("ok in fadechild");
        for (int i = 0; i < Childgameobject.Length; i++)
        {
            Childgameobject[i].SetActive(true);
        }
    }

}
