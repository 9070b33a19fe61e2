/*
 * Lets the user draw freehand strokes on screen while drawing mode is on. hidek enters the mode
 * only if an object named "Myapp" exists, setting the camera's DROINGMODE flag and swapping the
 * panels; ExitDroing leaves it and wipes all strokes. While canwrite is set, Update turns Fire1
 * input into ContinuousLine.Line strokes and reads keys for clearing, pen size and colour, and
 * OnPostRender draws the stored strokes.
 */
using System.Collections.Generic;
using UnityEngine;
public class OnScreenDrawing : MonoBehaviour {
	private Vector2 prevPos = Vector2.zero, currPos = Vector2.zero;
	public Color lineColor;
	private Material lineMaterial;
	[Range(-1, 20)]
	public int lineSize = 5;
	private List<ContinuousLine.Line> lines;
	private ContinuousLine.Line currLine;
	public GameObject drowpanel;
    public GameObject mainpanel;
    public bool canwrite;
	void Start () {
        drowpanel.SetActive(false);
        canwrite = false;
		lines = new List<ContinuousLine.Line>();
	}
    public void hidek()
    {
       if (GameObject.Find("Myapp"))
        {
            GameObject.Find("CameraSystem").GetComponent<SmoothOrbitCam>().DROINGMODE =true;
            mainpanel.SetActive(false);
            drowpanel.SetActive(true);
            canwrite = true;
        }
    }
    // Update is called once per frame
    void Update () {
        /*---------Capture inputs------*/
      
        if (canwrite)
        {
            // The keys share one else-if chain with Fire1, so they are read only on frames where
            // Fire1 is not pressed, held or just released; for example, pressing Space in the
            // middle of a drag does nothing.
            if (Input.GetButtonDown("Fire1"))
            { // left-click
                prevPos = Input.mousePosition;
                // Colour and size are copied into the stroke when it starts, so later key or
                // button changes affect only the next stroke.
                currLine = new ContinuousLine.Line(lineColor, lineSize,  prevPos);
                lines.Add(currLine);
            }
            else if (Input.GetButton("Fire1"))
            { // holding-on left-click
                currPos = Input.mousePosition;
                // Points are added only after the cursor has moved, so holding still adds no
                // duplicate points.
                if (currPos != prevPos)
                {
                    currLine.AddPoint(currPos);
                    prevPos = currPos;
                }
            }
            else if (Input.GetButtonUp("Fire1")) { } // end of left-click

            /*----Keystroke customization-------*/

            else if (Input.GetKeyDown(KeyCode.Space))
            { // clear lines
                for (int i = 0; i < lines.Count; ++i)
                    lines[i].ClearPoints();
                lines.Clear();
            }
            else if (Input.GetKeyDown("1"))
            { // pen size-1,2,3
                lineSize = 1;
            }
            else if (Input.GetKeyDown("2"))
            {
                lineSize = 5;
            }
            else if (Input.GetKeyDown("3"))
            {
                lineSize = 15;
            }

            /*--------Keystroke for popular colors------*/
            else if (Input.GetKeyDown(KeyCode.Q))
            { // green
                // Colours are written as 0–255 channel values, and the whole Color is divided by
                // 255.
                lineColor = new Color(9, 112, 84) / 255.0f;
            }
            else if (Input.GetKeyDown(KeyCode.W))
            {
            }
            else if (Input.GetKeyDown(KeyCode.E))
            { // light blue
                lineColor = new Color(101, 153, 255) / 255.0f;
            }
            else if (Input.GetKeyDown(KeyCode.A))
            { // orange
                lineColor = new Color(255, 153, 0) / 255.0f;
            }
            else if (Input.GetKeyDown(KeyCode.S))
            { // purple
                lineColor = new Color(255, 0, 250) / 255.0f;
            }
            else if (Input.GetKeyDown(KeyCode.D))
            { // black
                lineColor = new Color(0, 0, 0) / 255.0f;
            }
        }
	}

    public void colororange() {
        lineColor = new Color(255, 130, 0) / 255.0f;
    }
     public void colorogreen() {
        lineColor = new Color(200, 255, 0) / 255.0f;
    }
     public void colorpink() {
        lineColor = new Color(255, 0, 250) / 255.0f;
    }
    public void clarescren() {
         for (int i = 0; i < lines.Count; ++i)
                    lines[i].ClearPoints();
                lines.Clear();
    }
    void OnGUI () {
	}

	/// <summary>
	/// Unity calls this after the camera renders, and only on scripts attached to a camera, so the
	/// strokes appear over the scene.
	/// </summary>
	void OnPostRender () {
        // refer to http://docs.unity3d.com/Documentation/ScriptReference/MonoBehaviour.html
        // for more event function order for Monobehaviour
        if (canwrite)
        {
            ContinuousLine.Line.AssignLineMaterial(ref lineMaterial);
            lineMaterial.SetPass(0);
            GL.PushMatrix();
            // Pixel-matrix coordinates match Input.mousePosition (pixels, origin at bottom left),
            // so points draw where they were captured; PushMatrix and PopMatrix keep this from
            // changing the camera's matrices.
            GL.LoadPixelMatrix();

            GL.Viewport(new Rect(0, 0, Screen.width, Screen.height));
            for (int i = 0; i < lines.Count; ++i)
            {
                lines[i].Draw();
            }
            GL.PopMatrix();
        }
	}

  /// <summary>
  /// Undoes hidek, clears the strokes, then sets the "back" bool on the Animator of the "popup
  /// menu" object.
  /// </summary>
  public void ExitDroing()
    {
        GameObject.Find("CameraSystem").GetComponent<SmoothOrbitCam>().DROINGMODE = false;
        canwrite = false;
        clarescren();
        mainpanel.SetActive(true);
        drowpanel.SetActive(false);
        clarescren();
        GameObject.Find("popup menu").GetComponent<Animator>().SetBool("back", true);
    }
}
