/*
 * Flips audi on each active call and tints this object's Image red when audi becomes true and
 * white when it becomes false.
 */
using UnityEngine;
using UnityEngine.UI;


public class audio : MonoBehaviour {

    Image image;
    public bool audi = true;
    private void Start()
    {
        image = this.gameObject.GetComponent<Image>();

    }
    public void active()
    {
        if (audi == true)
        {
            audi = false;
            image.color = Color.white;
        }
        else
        {
            audi = true;
            image.color = Color.red;
        }
    }
}
