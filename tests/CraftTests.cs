/// <summary>
/// Plays the two craft scenes from their first frame with scripted taps, drags and waits, then
/// checks the printed state of named objects and the ad and scene lines after the final wait. The
/// waits in each command list set the game time that every later show line sees, so moving one
/// changes which state an assertion catches.
/// </summary>
public class CraftTests
{
    [Fact]
    public void MarkingAndSawingTheBoardLeadsToTheGlue()
    {
        // The tap at 3.9 seconds does not act, so the first Slide line is still inactive; 0.2
        // seconds later the board sits at (0.70, -1.55), and the second tap hides its sprite and
        // shows Slide.
        var lines = Play.Lines("5Making_scene", "wait 3.9", "tap Wood-board", "show Slide", "wait 0.2", "show Wood-board",
            "tap Wood-board", "show Wood-board", "show Slide", "show pen", "tap pen", "wait 5.6", "show pen",
            "show dot", "show dot (1)", "show dot (2)", "show dot (3)", "show dot (4)", "wait 1", "show Next-button",
            "tap Next-button", "show Saw-machine", "show Dots", "show Next-button1", "tap Saw-machine", "show 5s", "show Wood-Piece",
            "wait 2.1", "show 3s", "show 4s", "wait 7", "show Dots", "show Saw-machine", "wait 1", "show Next-button1", "tap Next-button1", "wait 4");
        Assert.Equal("ad: banner TOP_LEFT", lines[1]);
        Assert.StartsWith("Slide inactive", lines.First(l => l.StartsWith("Slide ")));
        Assert.Contains("pos=(0.70, -1.55, 0.00)", lines.First(l => l.StartsWith("Wood-board ")));
        Assert.Contains("sprite=off", lines.Shown("Wood-board"));
        Assert.StartsWith("Slide active", lines.Shown("Slide"));
        Assert.Contains("sprite=on", lines.First(l => l.StartsWith("pen ")));
        // After starts at the last echo of tap pen, and TakeWhile stops at the echo of show pen,
        // so only the dot logs printed during the 5.6-second wait are counted. There must be five,
        // one for each of the five dots checked below.
        Assert.Equal(5, lines.After("tap pen").TakeWhile(l => l != "> show pen").Count(l => l == "log: dots"));
        Assert.Contains("pos=(3.00, 0.00, 0.00) rot=0.00 sprite=off", lines.Shown("pen"));
        foreach (var dot in new[] { "dot", "dot (1)", "dot (2)", "dot (3)", "dot (4)" })
            Assert.Contains("sprite=on color=(1.00, 1.00, 1.00, 1.00) order=0 collider=off", lines.Shown(dot));
        Assert.Contains("pos=(3.37, -2.48, 0.00)", lines.Shown("Next-button"));
        Assert.Contains("sprite=on", lines.First(l => l.StartsWith("Saw-machine ")));
        Assert.Contains("sprite=on", lines.Shown("5s"));
        Assert.Contains("sprite=off", lines.Shown("Wood-Piece"));
        Assert.Contains("anim=on", lines.Shown("3s"));
        Assert.Contains("anim=off", lines.Shown("4s"));
        Assert.StartsWith("Dots active", lines.First(l => l.StartsWith("Dots ")));
        // Next-button1 first reports x = 10 and is tapped only after the saw run, once it reports
        // (3.37, -2.48).
        Assert.Contains("pos=(10.00, -2.48, 0.00)", lines.First(l => l.StartsWith("Next-button1 ")));
        Assert.StartsWith("Dots inactive", lines.Shown("Dots"));
        Assert.Contains("pos=(3.00, 0.00, 0.00) rot=0.00 sprite=off", lines.Shown("Saw-machine"));
        Assert.Contains("pos=(3.37, -2.48, 0.00)", lines.Shown("Next-button1"));
        Assert.Equal(new[] { "ad: interstitial", "scene: 6Last_Scene" }, lines.After("wait 4")[..2]);
    }

    [Fact]
    public void GluingBothPiecesFillsTheFourBarsAndLeadsToTheBat()
    {
        // Of the seven drags onto Gilo_Collider, the opening rubber-bottle drag prints nothing,
        // since its echo is followed directly by the Glue-bottle echo. That leaves six gilo logs
        // in all.
        var lines = Play.Lines("6Last_Scene", "drag rubber-bottle to Gilo_Collider", "drag Glue-bottle to Gilo_Collider", "show rubber-bottle",
            "wait 7", "show cooldown", "show rubber-bottle", "drag rubber-bottle to Gilo_Collider", "wait 7", "show cooldown1", "show Indicator 1",
            "drag wood-piece-2 (1) to Gilo_Collider", "show wood-piece-2", "show Glue-bottle", "drag Glue-bottle to Gilo_Collider", "wait 7",
            "show cooldown2", "drag rubber-bottle to Gilo_Collider", "wait 7", "show cooldown3", "show Wood-piece-3 (1)",
            "drag Wood-piece-3 (1) to Gilo_Collider", "wait 1", "show Next-button", "tap Next-button", "wait 4");
        Assert.Equal(new[] { "ad: banner TOP_RIGHT", "> drag rubber-bottle to Gilo_Collider", "> drag Glue-bottle to Gilo_Collider", "log: gilo" }, lines[1..5]);
        Assert.Contains("collider=off", lines.First(l => l.StartsWith("rubber-bottle ")));
        // Each 7-second wait lets a cooldown image reach fill=1.00 before the next drag.
        Assert.EndsWith("fill=1.00", lines.Shown("cooldown"));
        Assert.Contains("anim=on collider=on", lines.Shown("rubber-bottle"));
        Assert.EndsWith("fill=1.00", lines.Shown("cooldown1"));
        Assert.Contains("sprite=on", lines.Shown("Indicator 1"));
        Assert.Contains("sprite=on", lines.Shown("wood-piece-2"));
        Assert.Contains("anim=on collider=on", lines.Shown("Glue-bottle"));
        Assert.EndsWith("fill=1.00", lines.Shown("cooldown2"));
        Assert.EndsWith("fill=1.00", lines.Shown("cooldown3"));
        Assert.EndsWith("collider=on", lines.Shown("Wood-piece-3 (1)"));
        Assert.Contains("pos=(1.69, -2.50, 0.00)", lines.Shown("Next-button"));
        Assert.Equal(6, lines.Count(l => l == "log: gilo"));
        Assert.Equal(new[] { "ad: interstitial", "scene: 7nextScene" }, lines.After("wait 4")[..2]);
    }
}
