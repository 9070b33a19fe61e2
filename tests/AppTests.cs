/*
 * Acceptance tests that drive the scene only through text commands passed to Scene.Run, and check
 * the text that a command gives back or that a "show" command prints for a named object. Several
 * tests also read Debug.logs for messages such as tap kinds and speech. A test chains its commands
 * in order, and each step relies on the state the steps before it left behind, so moving a command
 * changes what the asserts see.
 */
using UnityEngine;
using Xunit;

// Each test builds the example's scene anew and drives it with the example's commands.
public class AppTests
{
    /// <summary>
    /// xUnit makes a new AppTests instance for each test, so every test starts from its own
    /// Scene.Build call rather than from the state an earlier test left.
    /// </summary>
    public AppTests() => Scene.Build();

    /// <summary>
    /// Keeps only the text of the last command and drops the earlier ones; with no commands it
    /// returns the empty string.
    /// </summary>
    static string Run(params string[] commands)
    {
        string shown = "";
        foreach (string command in commands)
            shown = Scene.Run(command);
        return shown;
    }

    /// <summary>
    /// The expected strings in these tests fix the exact wording of this description, so any change
    /// to how the scene describes an object breaks them.
    /// </summary>
    static string Show(string name) => Scene.Run("show " + name);

    [Fact]
    public void DrawingDrawsStrokesWithThePenAndExitClearsThem()
    {
        // With the default pen, one drag must give exactly two shapes, 132 vertices and opaque
        // black, so a change to how strokes are built changes these counts.
        Run("click draw", "drag 100 100 200 150");
        Assert.Contains("drew 2 shapes of 132 vertices in RGBA(0.000, 0.000, 0.000, 1.000)", Show("Main Camera"));
        // The two keys before the drag must leave a size 15 pen in the colour whose bytes 9, 112
        // and 84 are each divided by 255.
        Run("key 3", "key Q", "drag 100 100 200 150");
        Assert.Contains("pen 15 in " + new Color(9, 112, 84) / 255f, Show("Main Camera"));
        // Picking orange and pressing Space must leave no shapes, yet keep the size 15 pen and
        // switch its colour to orange.
        Run("click orange", "key Space");
        Assert.Contains("drew 0 shapes of 0 vertices, pen 15 in " + new Color(255, 130, 0) / 255f, Show("Main Camera"));
        Run("drag 100 100 200 150", "click clear");
        Assert.Contains("drew 0 shapes", Show("Main Camera"));
        // Exit must both wipe the strokes, as clear does, and go back to the menu popup with the
        // drawing panel hidden.
        Run("drag 100 100 200 150", "click exit");
        Assert.Contains("drew 0 shapes", Show("Main Camera"));
        Assert.Equal("popup menu: shown, back True", Show("popup menu"));
        Assert.StartsWith("drawingpanel: hidden", Show("drawingpanel"));
    }

    [Fact]
    public void ViewButtonSwitchesBetweenAnimationAnd3DWithTheRightTitleAndInfo()
    {
        // Entering 3D view gives the title "Select An Object" with capitals, while deselecting
        // gives "Select an object"; both spellings are asserted.
        Assert.Equal("title \"Select An Object\", info \"Select an object for more information\"", Run("click view"));
        Assert.StartsWith("3D view: shown", Show("3D view"));
        // The tap comes before 3D view is entered, yet the next view click shows Cerebrum, so that
        // selection holds even after leaving 3D view again.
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
        // Fading must not change the rule: a second tap on the selected part still deselects it
        // and puts back its normal material.
        Assert.Equal(deselected, Run("click fade", "tap Cerebrum", "tap Cerebrum"));
        Assert.Contains("material Cerebrum normal", Show("Cerebrum"));
        // The "Hide Others" label must still be white after this sequence.
        Assert.Contains("text \"Hide Others\" in " + Color.white, Show("hideothertxt"));
    }

    [Fact]
    public void DoubleTapWhereTapsDoNotSelectDeselectsAFadedPartAndKeepsItFaded()
    {
        // The tap selects the faded Cerebrum; draw mode is entered, where taps do not select, and
        // the double tap there must still deselect while the part stays faded.
        Assert.Equal("title \"Select an object\", info \"Select an object for more information\"", Run("click view", "click fade", "tap Cerebrum", "click draw", "double Cerebrum"));
        Assert.Contains("material Cerebrum faded", Show("Cerebrum"));
    }

    [Fact]
    public void ListItemSelectsOrDeselectsItsPartAndClosesTheSearch()
    {
        // item1 stands for Cerebellum in the unfiltered list; clicking the item of the part that
        // is already selected deselects it.
        Assert.StartsWith("title \"Cerebellum\"", Run("click view", "click searchbutton", "click item1"));
        Assert.StartsWith("search: hidden", Show("search"));
        Assert.StartsWith("title \"Select An Object\"", Run("click searchbutton", "click item1"));
        Assert.StartsWith("title \"Select An Object\"", Run("click view", "click view"));
        // Typing "b" puts Brainstem first, at item0; the two rounds select it and then deselect
        // it, which must leave its normal material.
        Run("click searchbutton", "type b", "click item0", "click searchbutton", "type b", "click item0");
        Assert.Contains("material Brainstem normal", Show("Brainstem"));
    }

    [Fact]
    public void SearchOpensFiltersByPrefixWithTheFirstLetterUpperAndCloses()
    {
        // "ce" becomes "Ce" and, as traced by these asserts, matches Cerebellum into item1, while
        // item2 is left hidden.
        Run("click searchbutton", "type ce");
        Assert.StartsWith("item1 label: shown, text \"Cerebellum\"", Show("item1 label"));
        Assert.StartsWith("item2: hidden", Show("item2"));
        // "cE" becomes "CE", which matches no name, so even item0 is hidden.
        Run("type cE");
        Assert.StartsWith("item0: hidden", Show("item0"));
        // "T" matches only Thalamus, which moves up to item0 and leaves item1 hidden.
        Run("type t");
        Assert.StartsWith("item0 label: shown, text \"Thalamus\"", Show("item0 label"));
        Assert.StartsWith("item1: hidden", Show("item1"));
        // An empty query shows the whole list again, with Thalamus back at item3.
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
        // While its panel is shown, the write button takes the colour built from 0, 150 and 255 as
        // given, with no division by 255.
        Assert.Equal("write: shown, colour " + new Color(0f, 150f, 255f, 255f), Show("write"));
        Run("click write");
        Assert.StartsWith("write panel: hidden", Show("write panel"));
        // The sound icon alternates on each click: two clicks must end red and a third must end
        // white.
        Assert.Equal("sound: shown, colour " + Color.red, Run("click sound", "click sound", "show sound"));
        Assert.Equal("sound: shown, colour " + Color.white, Run("click sound", "show sound"));
    }

    [Fact]
    public void ShortTapSelectsAPartAndReturnsTheOneBeforeToItsMaterial()
    {
        Assert.StartsWith("title \"Cerebrum\", info \"The largest part", Run("click view", "tap Cerebrum"));
        Assert.Contains("material Cerebrum highlighted", Show("Cerebrum"));
        // Selecting another part must give the earlier one back its normal material and highlight
        // the new one.
        Assert.StartsWith("title \"Cerebellum\", info \"Keeps movement", Run("tap Cerebellum"));
        Assert.Contains("material Cerebrum normal", Show("Cerebrum"));
        Assert.Contains("material Cerebellum highlighted", Show("Cerebellum"));
    }

    [Fact]
    public void DragOrPressOverHalfASecondOrOverUIOrWhileDrawingSelectsNothing()
    {
        // A 0.45 second press still counts as a tap and selects, while the 0.55 second press on
        // Cerebellum leaves Cerebrum selected and puts up the "long" message instead.
        Assert.StartsWith("title \"Cerebrum\"", Run("click view", "press Cerebrum 0.45"));
        Assert.StartsWith("title \"Cerebrum\"", Run("press Cerebellum 0.55"));
        Assert.StartsWith("infotext: shown, text \"long", Show("infotext"));
        // A drag from x 310 to x 160 must not select, even though it ends on the screen.
        Assert.StartsWith("title \"Cerebrum\"", Run("drag 310 360 160 360"));
        Assert.StartsWith("title \"Cerebrum\"", Run("click searchbutton", "tap Cerebellum"));
        // The first search click here closes the search opened one step earlier; after that, only
        // draw mode is left to block the tap.
        Assert.StartsWith("title \"Cerebrum\"", Run("click searchbutton", "click draw", "tap Cerebellum"));
    }

    [Fact]
    public void SingleTapIsLoggedAndDoubleTapDeselects()
    {
        Run("click view", "tap Cerebrum");
        // Debug.logs gathers every logged message, so the tap kind can be checked there.
        Assert.Contains("Single", Debug.logs);
        Assert.StartsWith("title \"Select an object\"", Run("double Cerebrum"));
        Assert.Contains("Double", Debug.logs);
        Assert.Contains("material Cerebrum normal", Show("Cerebrum"));
    }

    [Fact]
    public void DragTurnsTheOrbitCameraExceptWhileDrawing()
    {
        // A drag 100 pixels right and 50 pixels down must leave the orbit angles at 20 and -10.
        Assert.Equal("CameraSystem: shown, angles 20 -10", Run("drag 100 100 200 150", "show CameraSystem"));
        // The same drag in draw mode must leave the angles where the first drag put them.
        Assert.Equal("CameraSystem: shown, angles 20 -10", Run("click draw", "drag 100 100 200 150", "show CameraSystem"));
    }

    [Fact]
    public void PartsAreShownHiddenFadedAndUnfaded()
    {
        Assert.StartsWith("Cerebrum: hidden", Run("click view", "click hideparts", "show Cerebrum"));
        Assert.StartsWith("Cerebrum: shown", Run("click showparts", "show Cerebrum"));
        Run("click hideparts", "click showall");
        // After showall, fade must give Cerebrum the faded material and turn the "fade others"
        // label to Color32 0, 150, 255, 255.
        Assert.Equal("Cerebrum: shown, material Cerebrum faded", Run("click fade", "show Cerebrum"));
        Assert.Contains("in " + (Color)new Color32(0, 150, 255, 255), Show("fadeothertxt"));
        Assert.Equal("Cerebrum: shown, material Cerebrum normal", Run("click fadeother", "show Cerebrum"));
        Assert.Contains("in " + Color.white, Show("fadeothertxt"));
        // Unfade must undo fade and leave the normal material.
        Assert.Equal("Cerebrum: shown, material Cerebrum normal", Run("click fade", "click unfade", "show Cerebrum"));
    }

    [Fact]
    public void InfoIsReadAloudAndSelectedNamesAreSpokenWhileThatIsOn()
    {
        // Reading aloud starts from the text shown before any part is chosen, and the icon takes
        // the colour built from 0, 150 and 255.
        Run("click Audioicon");
        Assert.Contains("speaks: Please enter into 3D view and select an object to view information", Debug.logs);
        Assert.Equal("Audioicon: shown, colour " + new Color(0f, 150f, 255f, 255f), Show("Audioicon"));
        Run("click Audioicon");
        Assert.Contains("speech stopped", Debug.logs);
        Assert.Equal("Audioicon: shown, colour " + Color.white, Show("Audioicon"));
        Run("click audio_obj", "click view", "tap Cerebrum");
        Assert.Contains("speaks: Cerebrum", Debug.logs);
        Assert.Equal("audio_obj: shown, colour " + new Color(0f, 150f, 255f, 255f), Show("audio_obj"));
        Run("click audio_obj", "tap Cerebellum");
        // The second click turns name speaking off, so tapping Cerebellum must add no "speaks"
        // line for it.
        Assert.DoesNotContain("speaks: Cerebellum", Debug.logs);
    }

    [Fact]
    public void HelpTogglesUnlessSearchIsShownAndItsImageFollowsTheBackground()
    {
        // Help is refused while search is open; the second search click closes it, and the next
        // help click must then open the panel.
        Assert.StartsWith("helppanel: hidden", Run("click searchbutton", "click help", "show helppanel"));
        Run("click searchbutton", "click help");
        Assert.Equal("helppanel: shown, colour " + Color.white + ", sprite help on white", Show("helppanel"));
        // The help image follows the background, so switching to black must also switch the
        // sprite.
        Assert.EndsWith("sprite help on black", Run("click Background", "show helppanel"));
        Assert.StartsWith("helppanel: hidden", Run("click helppanel", "show helppanel"));
        Assert.StartsWith("helppanel: shown", Run("click help", "show helppanel"));
    }

    [Fact]
    public void BackgroundSwitchesBetweenWhiteAndBlack()
    {
        // The background starts white, so the first click turns it black and the second one turns
        // it back.
        Assert.StartsWith("Main Camera: shown, background " + Color.black, Run("click Background", "show Main Camera"));
        Assert.StartsWith("Main Camera: shown, background " + Color.white, Run("click Background", "show Main Camera"));
    }

    [Fact]
    public void DrawingIsNotEnteredWithoutMyapp()
    {
        // With Myapp made inactive, the draw click must do nothing, leaving the main panel up and
        // the drawing panel hidden.
        GameObject.Find("Myapp").SetActive(false);
        Run("click draw");
        Assert.StartsWith("drawingpanel: hidden", Show("drawingpanel"));
        Assert.StartsWith("mainpanel: shown", Show("mainpanel"));
    }

    [Fact]
    public void PenOfSizeZeroDrawsNothing()
    {
        // A pen of size zero must produce no shapes at all, even for a full drag.
        GameObject.Find("Main Camera").GetComponent<OnScreenDrawing>().lineSize = 0;
        Assert.Contains("drew 0 shapes", Run("click draw", "drag 100 100 200 150", "show Main Camera"));
    }
}
