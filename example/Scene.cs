// The start: it does Unity's part and no more. Engine scenes are not written, so it builds the
// scene in code, then reads commands from standard input, turns them into touches, keys, typed
// text and button presses, runs frames and prints what the screen shows.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Scene
{
    const float Step = 0.05f;
    static readonly string[] parts = { "Cerebrum", "Cerebellum", "Brainstem", "Thalamus" };
    static readonly string[] infos =
    {
        "The largest part: thought, language, movement and the senses.",
        "Keeps movement smooth and the body in balance.",
        "Joins the brain to the spinal cord; keeps breathing and the heartbeat going.",
        "Passes what the senses bring on to the cerebrum.",
    };

    public static void Main()
    {
        Build();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Console.WriteLine("> " + line);
            Console.WriteLine(Run(line));
        }
    }

    /// <summary>
    /// Makes every object that the scripts look up or hold, wires the buttons, and runs the first
    /// frame.
    /// </summary>
    public static void Build()
    {
        Engine.Reset();
        new GameObject("EventSystem").AddComponent<EventSystem>();
        new GameObject("Myapp");
        GameObject game = new GameObject("Game");
        kmain main = game.AddComponent<kmain>();
        search_ search = game.AddComponent<search_>();
        helpscript help = game.AddComponent<helpscript>();
        game.AddComponent<TOUCHTIMING>();
        game.AddComponent<bgtouchdeselect>();
        TTSDemoSceneManager speech = game.AddComponent<TTSDemoSceneManager>();
        new GameObject("CameraSystem").AddComponent<SmoothOrbitCam>();
        GameObject view3d = new GameObject("3D view");
        main.Brain = parts.Select((name, i) => Part(name, infos[i], new Rect(100 + 150 * i, 300, 120, 120), view3d.transform)).ToArray();
        GameObject animation = new GameObject("Animation");

        Transform ui = new GameObject("Canvas").transform;
        Label("Objectname", ui, "Select an object");
        Label("Content", ui, "Select an object for more information");
        Label("infotext", ui, "");
        GameObject mainpanel = new GameObject("mainpanel", ui);
        Transform menu = new GameObject("popup menu", mainpanel.transform).transform;
        menu.gameObject.AddComponent<Animator>();
        GameObject drawingpanel = new GameObject("drawingpanel", ui);

        GameObject camera = new GameObject("Main Camera");
        camera.AddComponent<Camera>().backgroundColor = Color.white;
        OnScreenDrawing drawing = camera.AddComponent<OnScreenDrawing>();
        drawing.drowpanel = drawingpanel;
        drawing.mainpanel = mainpanel;
        drawing.lineColor = Color.black;
        Button(menu, "draw", 1).onClick.AddListener(drawing.hidek);
        Button(drawingpanel.transform, "exit", 0, 560).onClick.AddListener(drawing.ExitDroing);
        Button(drawingpanel.transform, "orange", 1, 560).onClick.AddListener(drawing.colororange);
        Button(drawingpanel.transform, "green", 2, 560).onClick.AddListener(drawing.colorogreen);
        Button(drawingpanel.transform, "pink", 3, 560).onClick.AddListener(drawing.colorpink);
        Button(drawingpanel.transform, "clear", 4, 560).onClick.AddListener(drawing.clarescren);

        Button write = Button(menu, "write", 0);
        drawbtn writing = write.gameObject.AddComponent<drawbtn>();
        writing.ii = write.gameObject;
        writing.writeG = Panel("write panel", ui, new Rect(0, 100, 300, 400));
        write.onClick.AddListener(writing.click_);

        Button viewButton = Button(menu, "view", 2);
        animationsnd3dobj views = viewButton.gameObject.AddComponent<animationsnd3dobj>();
        views.Mainanimation = animation;
        views.Main3d = view3d;
        views.Mainanimation_icon = new GameObject("animation icon", viewButton.transform);
        views.Main3d_icon = new GameObject("3d icon", viewButton.transform);
        views.GameObjectmain = game;
        views.objname = GameObject.Find("Objectname").GetComponent<Text>();
        views.Content = GameObject.Find("Content").GetComponent<Text>();
        viewButton.onClick.AddListener(views.hidek);

        Button searchButton = Button(menu, "searchbutton", 3);
        search.ii = searchButton.gameObject;
        search.writeG = Panel("search", ui, new Rect(0, 150, Screen.width, 400));
        searchButton.onClick.AddListener(search.click_);
        Label("Search", search.writeG.transform, "Search");
        PlanetSearch planets = search.writeG.AddComponent<PlanetSearch>();
        planets.mainInputField = search.writeG.AddComponent<InputField>();
        planets.items = new GameObject[parts.Length];
        for (int i = 0; i < parts.Length; i++)
        {
            planets.items[i] = Button(search.writeG.transform, "item" + i, i, 500).gameObject;
            planets.items[i].AddComponent<butonclick>();
            Label("item" + i + " label", planets.items[i].transform, parts[i]);
        }

        Button helpButton = Button(menu, "help", 4);
        help.Helpg = helpButton.gameObject;
        help.helppanel = Panel("helppanel", ui, new Rect(0, 0, Screen.width, Screen.height));
        helpButton.onClick.AddListener(help.click_);
        Button backgroundButton = Button(menu, "Background", 5);
        backgroundButton.onClick.AddListener(backgroundButton.gameObject.AddComponent<background>().click_);
        helpimgauto helpImage = help.helppanel.AddComponent<helpimgauto>();
        helpImage.sprWhite = new Sprite { name = "help on white" };
        helpImage.sprBlack = new Sprite { name = "help on black" };
        helpImage.backgroundObject = backgroundButton.gameObject;
        help.helppanel.AddComponent<Button>().onClick.AddListener(helpImage.exit);

        Button(menu, "Audioicon", 6).onClick.AddListener(speech.play);
        Button(menu, "audio_obj", 7).onClick.AddListener(speech.play_objectname);
        Button sound = Button(menu, "sound", 8);
        sound.onClick.AddListener(sound.gameObject.AddComponent<audio>().active);

        childActive others = menu.gameObject.AddComponent<childActive>();
        others.Childgameobject = main.Brain;
        Button(menu, "showparts", 9).onClick.AddListener(others.Activechild);
        Button hideOthers = Button(menu, "hideparts", 10);
        hideOthers.onClick.AddListener(others.DeActivechild);
        Label("hideothertxt", hideOthers.transform, "Hide Others");
        Button(menu, "fade", 11).onClick.AddListener(others.fadecild);
        Button(menu, "unfade", 12).onClick.AddListener(others.UNfadchild);
        Button fadeOthers = Button(menu, "fadeother", 13);
        fadeOthers.onClick.AddListener(others.Fadeother);
        others.fadeimg = Label("fadeothertxt", fadeOthers.transform, "Fade Others");
        Button(menu, "showall", 14).onClick.AddListener(others.Activeall);
        Engine.Frame(Step);
    }

    static GameObject Part(string name, string info, Rect area, Transform parent)
    {
        GameObject part = new GameObject(name, parent);
        knewobjects details = part.AddComponent<knewobjects>();
        details.objectinfo = info;
        details.materials = new[] { "normal", "faded", "highlighted" }.Select(look => new Material("") { name = name + " " + look }).ToArray();
        part.AddComponent<Renderer>().material = details.materials[0];
        part.AddComponent<Collider>().rect = area;
        return part;
    }

    static GameObject Label(string name, Transform parent, string text)
    {
        GameObject label = new GameObject(name, parent);
        label.AddComponent<Text>().text = text;
        return label;
    }

    static GameObject Panel(string name, Transform parent, Rect area)
    {
        GameObject panel = new GameObject(name, parent);
        panel.AddComponent<Image>().rect = area;
        panel.SetActive(false);
        return panel;
    }

    // A 40-pixel button at slot in a row at height y.
    static Button Button(Transform parent, string name, int slot, float y = 0)
    {
        GameObject button = new GameObject(name, parent);
        button.AddComponent<Image>().rect = new Rect(45 * slot, y, 40, 40);
        return button.AddComponent<Button>();
    }

    /// <summary>
    /// Runs one command and returns what the screen shows after it: tap PART | tap X Y,
    /// press PART SECONDS, double PART, drag X1 Y1 X2 Y2, key K, type TEXT, click BUTTON,
    /// show NAME, wait SECONDS.
    /// </summary>
    public static string Run(string line)
    {
        string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
            return "";
        string rest = line.Trim().Substring(words[0].Length).Trim();
        try
        {
            switch (words[0])
            {
                case "tap":
                    Touch(Point(words, 1), 1);
                    break;
                case "press":
                    Touch(Point(words, 1), (int)Math.Round(Number(words[2]) / Step));
                    break;
                case "double":
                    Touch(Point(words, 1), 1);
                    Engine.Frame(Step);
                    Touch(Point(words, 1), 1);
                    break;
                case "drag":
                    Vector2 from = Point(words, 1), to = Point(words, 3);
                    Engine.Frame(Step, TouchPhase.Began, from);
                    for (int i = 1; i <= 10; i++)
                        Engine.Frame(Step, TouchPhase.Moved, new Vector2(from.x + (to.x - from.x) * i / 10, from.y + (to.y - from.y) * i / 10));
                    Engine.Frame(Step, TouchPhase.Ended, to);
                    break;
                case "key":
                    Engine.Frame(Step, null, default, rest.ToLower());
                    break;
                case "type":
                    InputField field = GameObject.Find("search")?.GetComponent<InputField>();
                    if (field == null)
                        return "no text field is shown";
                    field.text = rest;
                    Engine.Frame(Step);
                    break;
                case "click":
                    GameObject button = Named(rest);
                    if (button == null || button.GetComponent<Button>() == null)
                        return "no button named " + rest;
                    if (!button.activeInHierarchy)
                        return rest + " is not shown";
                    button.GetComponent<Button>().onClick.Invoke();
                    Engine.Frame(Step);
                    break;
                case "show":
                    return Named(rest) == null ? "no object named " + rest : Show(Named(rest));
                case "wait":
                    Wait(Number(rest));
                    break;
                default:
                    return "unknown command: " + words[0];
            }
            if (words[0] == "tap" || words[0] == "press" || words[0] == "double" || words[0] == "drag")
                Wait(0.4f);
        }
        catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
        {
            return "cannot read: " + line;
        }
        catch (Exception e)
        {
            return e.GetType().Name + ": " + e.Message;
        }
        return "title \"" + Named("Objectname").GetComponent<Text>().text + "\", info \"" + Named("Content").GetComponent<Text>().text + "\"";
    }

    // A finger down at point for frames frames, then lifted.
    static void Touch(Vector2 point, int frames)
    {
        Engine.Frame(Step, TouchPhase.Began, point);
        for (int i = 1; i < frames; i++)
            Engine.Frame(Step, TouchPhase.Stationary, point);
        Engine.Frame(Step, TouchPhase.Ended, point);
    }

    static void Wait(float seconds)
    {
        for (float time = 0f; time < seconds; time += Step)
            Engine.Frame(Step);
    }

    static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

    // A part's centre, or X Y.
    static Vector2 Point(string[] words, int at)
    {
        Collider part = Named(words[at])?.GetComponent<Collider>();
        if (part != null)
            return new Vector2(part.rect.x + part.rect.width / 2, part.rect.y + part.rect.height / 2);
        return new Vector2(Number(words[at]), Number(words[at + 1]));
    }

    // Any object of the scene by name, shown or not.
    static GameObject Named(string name) => Engine.scene.Find(o => o.name == name);

    static string Show(GameObject o)
    {
        string shown = o.name + (o.activeInHierarchy ? ": shown" : ": hidden");
        foreach (Component c in o.components)
        {
            switch (c)
            {
                case Text text:
                    shown += ", text \"" + text.text + "\" in " + text.color;
                    break;
                case Image image:
                    shown += ", colour " + image.color + (image.sprite ? ", sprite " + image.sprite.name : "");
                    break;
                case Renderer renderer:
                    shown += ", material " + renderer.material.name;
                    break;
                case Camera camera:
                    shown += ", background " + camera.backgroundColor + ", drew " + GL.drawn.Count(s => s.vertices.Count > 0) + " shapes of " + GL.drawn.Sum(s => s.vertices.Count) + " vertices"
                        + string.Concat(GL.drawn.Where(s => s.vertices.Count > 0).Select(s => " in " + s.color).Distinct());
                    break;
                case OnScreenDrawing drawing:
                    shown += ", pen " + drawing.lineSize + " in " + drawing.lineColor;
                    break;
                case SmoothOrbitCam orbit:
                    shown += ", angles " + orbit.xDeg + " " + orbit.yDeg;
                    break;
                case Animator animator:
                    shown += string.Concat(animator.bools.Select(b => ", " + b.Key + " " + b.Value));
                    break;
            }
        }
        return shown;
    }
}
