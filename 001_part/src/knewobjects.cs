using UnityEngine;
/// <summary>
/// A part of the brain: materials [0] normal, [1] faded, [2] highlighted; knmaterial is 0 or 1;
/// objectinfo is what Content shows. A press on the part is reported to TOUCHTIMING.
/// </summary>
public class knewobjects : MonoBehaviour {
    public Material[] materials;
    public int knmaterial;
    public string objectinfo;

    void OnMouseDown()
    {
        GameObject.Find("Game").GetComponent<TOUCHTIMING>().getclick(name);
    }
}
