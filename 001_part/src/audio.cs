using UnityEngine;
using UnityEngine.UI;


public class audio : MonoBehaviour {

    Image i;
    public bool audi = true;
    private void Start()
    {
        // Cached once so that active() can recolour this Image.
        i = this.gameObject.GetComponent<Image>();

    }
    public void active()
    {
        if (audi == true)
        {
            audi = false;
            i.color = Color.white;
        }
        else
        {
            audi = true;
            i.color = Color.red;
        }
    }
}
