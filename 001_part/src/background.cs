using UnityEngine;
/// <summary>
/// The background button: backchange true means black.
/// </summary>
public class background : MonoBehaviour {
    public bool backchange;

    public void click_()
    {
        backchange = !backchange;
        Camera.main.backgroundColor = backchange ? Color.black : Color.white;
    }
}
