using UnityEngine;
using Xunit;

// Each test builds the example's scene anew and drives it with the example's commands.
public class JobTests
{
    public JobTests() => Scene.Build();

    static string Run(params string[] commands)
    {
        string shown = "";
        foreach (string command in commands)
            shown = Scene.Run(command);
        return shown;
    }

    static string Show(string name) => Scene.Run("show " + name);

    [Fact]
    public void DrawingDrawsStrokesWithThePenAndExitClearsThem()
    {
        Run("click draw", "drag 100 100 200 150");
        Assert.Contains("drew 2 shapes of 132 vertices in RGBA(0.000, 0.000, 0.000, 1.000)", Show("Main Camera"));
        Run("key 3", "key Q", "drag 100 100 200 150");
        Assert.Contains("pen 15 in " + new Color(9, 112, 84) / 255f, Show("Main Camera"));
        Run("click orange", "key Space");
        Assert.Contains("drew 0 shapes of 0 vertices, pen 15 in " + new Color(255, 130, 0) / 255f, Show("Main Camera"));
        Run("drag 100 100 200 150", "click clear");
        Assert.Contains("drew 0 shapes", Show("Main Camera"));
        Run("drag 100 100 200 150", "click exit");
        Assert.Contains("drew 0 shapes", Show("Main Camera"));
        Assert.Equal("popup menu: shown, back True", Show("popup menu"));
        Assert.StartsWith("drawingpanel: hidden", Show("drawingpanel"));
    }

    [Fact]
    public void ViewButtonSwitchesBetweenAnimationAnd3DWithTheRightTitleAndInfo()
    {
        Assert.Equal("title \"Select An Object\", info \"Select an object for more information\"", Run("click view"));
        Assert.StartsWith("3D view: shown", Show("3D view"));
        Assert.Equal("title \"Animation mode\", info \"Please enter into 3D view and select an object to view information\"", Run("tap Cerebrum", "click view"));
        Assert.StartsWith("3D view: hidden", Show("3D view"));
        Assert.StartsWith("title \"Cerebrum\", info \"The largest part", Run("click view"));
    }

    [Fact]
    public void TapOnTheSelectedPartDeselectsItFadedOrNot()
    {
        const string deselected = "title \"Select an object\", info \"Select an object for more information\"";
        Assert.Equal(deselected, Run("click view", "tap Cerebrum", "tap Cerebrum"));
        Assert.Contains("material Cerebrum normal", Show("Cerebrum"));
        Assert.Equal(deselected, Run("click fade", "tap Cerebrum", "tap Cerebrum"));
        Assert.Contains("material Cerebrum normal", Show("Cerebrum"));
        Assert.Contains("text \"Hide Others\" in " + Color.white, Show("hideothertxt"));
    }

    [Fact]
    public void DoubleTapWhereTapsDoNotSelectDeselectsAFadedPartAndKeepsItFaded()
    {
        Assert.Equal("title \"Select an object\", info \"Select an object for more information\"", Run("click view", "click fade", "tap Cerebrum", "click draw", "double Cerebrum"));
        Assert.Contains("material Cerebrum faded", Show("Cerebrum"));
    }

    [Fact]
    public void ListItemSelectsOrDeselectsItsPartAndClosesTheSearch()
    {
        Assert.StartsWith("title \"Cerebellum\"", Run("click view", "click searchbutton", "click item1"));
        Assert.StartsWith("search: hidden", Show("search"));
        Assert.StartsWith("title \"Select An Object\"", Run("click searchbutton", "click item1"));
        Assert.StartsWith("title \"Select An Object\"", Run("click view", "click view"));
        Run("click searchbutton", "type b", "click item0", "click searchbutton", "type b", "click item0");
        Assert.Contains("material Brainstem normal", Show("Brainstem"));
    }

    [Fact]
    public void SearchOpensFiltersByPrefixWithTheFirstLetterUpperAndCloses()
    {
        Run("click searchbutton", "type ce");
        Assert.StartsWith("item1 label: shown, text \"Cerebellum\"", Show("item1 label"));
        Assert.StartsWith("item2: hidden", Show("item2"));
        Run("type cE");
        Assert.StartsWith("item0: hidden", Show("item0"));
        Run("type t");
        Assert.StartsWith("item0 label: shown, text \"Thalamus\"", Show("item0 label"));
        Assert.StartsWith("item1: hidden", Show("item1"));
        Run("type ");
        Assert.StartsWith("item3 label: shown, text \"Thalamus\"", Show("item3 label"));
        Run("click searchbutton");
        Assert.StartsWith("search: hidden", Show("search"));
    }

    [Fact]
    public void WriteButtonTogglesItsPanelAndAudioButtonSwitchesItsIcon()
    {
        Run("click write");
        Assert.StartsWith("write panel: shown", Show("write panel"));
        Assert.Equal("write: shown, colour " + new Color(0f, 150f, 255f, 255f), Show("write"));
        Run("click write");
        Assert.StartsWith("write panel: hidden", Show("write panel"));
        Assert.Equal("sound: shown, colour " + Color.red, Run("click sound", "click sound", "show sound"));
        Assert.Equal("sound: shown, colour " + Color.white, Run("click sound", "show sound"));
    }
}
