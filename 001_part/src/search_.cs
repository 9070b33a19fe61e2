/// <summary>
/// The search button: drawbtn's toggle, with the search panel as writeG.
/// </summary>
public class search_ : drawbtn {
}
