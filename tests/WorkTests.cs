/// <summary>
/// Plays the tree, machine and brush scenes from their start and checks the positions and the
/// collider, audio, animation and particle states that show prints, then the ad and scene lines
/// that follow the Next-button. Counts of saw drags are what move the tree scene on, so its command
/// list is built in counted stages.
/// </summary>
public class WorkTests
{
    static string[] Repeat(int times, string command) => Enumerable.Repeat(command, times).ToArray();

    [Fact]
    public void SawingBothTreesAndLoadingTheTruckLeadsToTheMachine()
    {
        var commands = new List<string>();
        // Three strokes on the half tree leave the full-tree collider off, so the full-tree drag
        // after them changes nothing: Leaves stay at rot 0 and no 11 log is printed. A fourth
        // half-tree stroke and a one-second wait turn Leaves to rot 90 and switch that collider
        // on.
        commands.AddRange(Repeat(3, "drag Saw to halftreecollider"));
        commands.AddRange(new[] { "drag Saw to fulltreecollider", "show Leaves", "show fulltreecollider", "show Saw", "show drill_machine" });
        commands.AddRange(new[] { "drag Saw to halftreecollider", "wait 1", "show Leaves", "show fulltreecollider" });
        commands.AddRange(Repeat(4, "drag Saw to fulltreecollider"));
        commands.AddRange(new[] { "wait 3", "show wood-piece" });
        commands.AddRange(Repeat(4, "drag Saw to halftreecollider (1)"));
        commands.AddRange(Repeat(4, "drag Saw to fulltreecollider (1)"));
        commands.AddRange(new[] { "wait 2", "show Saw", "show Truck-Upper", "drag wood-piece to truckwood", "wait 2", "show wood-piece" });
        commands.AddRange(new[] { "drag wood-piece1 to truckwood (1)", "wait 4", "show wood-piece1", "show Truck-Upper", "show Next-button", "tap Next-button", "wait 4" });
        var lines = Play.Lines("Tree_Scene", commands.ToArray());

        Assert.Equal("ad: banner TOP_RIGHT", lines[1]);
        // The slice ends at the first echo of show Leaves, so only the output of the opening four
        // drags is searched.
        Assert.DoesNotContain("log: 11", lines[..Array.IndexOf(lines, "> show Leaves")]);
        Assert.Contains("collider=off", lines.First(l => l.StartsWith("fulltreecollider active")));
        Assert.Contains("rot=0.00", lines.First(l => l.StartsWith("Leaves active")));
        Assert.StartsWith("Saw active pos=(0.00, 3.50, 0.00)", lines.First(l => l.StartsWith("Saw ")));
        Assert.EndsWith("audio=off", lines.First(l => l.StartsWith("drill_machine ")));
        Assert.Contains("pos=(-6.30, -1.16, 0.00) rot=90.00", lines.Shown("Leaves"));
        Assert.Contains("collider=on", lines.Shown("fulltreecollider"));
        // wood-piece is shown twice, first under tree_Manger and then under Truck-Upper, so Last
        // filtered on tree_Manger picks the line from before the truck drag.
        Assert.Contains("pos=(-5.94, -2.39, 0.00) rot=90.00 parent=tree_Manger", lines.Last(l => l.StartsWith("wood-piece active") && l.Contains("tree_Manger")));
        Assert.StartsWith("Saw inactive", lines.Shown("Saw"));
        Assert.Contains("pos=(-1.43, -0.11, 0.00) rot=90.00 parent=Truck-Upper", lines.Shown("wood-piece"));
        Assert.Contains("pos=(-2.43, -0.11, 0.00) rot=90.00 parent=Truck-Upper", lines.Shown("wood-piece1"));
        Assert.Contains("pos=(3.90, -1.56, 0.00)", lines.First(l => l.StartsWith("Truck-Upper ")));
        Assert.Contains("pos=(12.20, -1.03, 0.00)", lines.Shown("Truck-Upper"));
        Assert.Contains("pos=(2.70, -2.00, 0.00)", lines.Shown("Next-button"));
        // One trucklooadwood log is expected for each piece loaded onto the truck.
        Assert.Equal(2, lines.Count(l => l == "log: trucklooadwood"));
        Assert.Equal(new[] { "ad: interstitial", "scene: 3Machine_Scene" }, lines.After("wait 4")[..2]);
    }

    [Fact]
    public void TheMachineFeedsBothBoardsBeforeItCanBeStopped()
    {
        // The Off tap before On leaves Green-Light-on hidden, and the Off tap at 19.9 seconds
        // leaves the drill sound on. The same tap 0.2 seconds later, after Wood-board (1) has been
        // shown, turns the sound off.
        var lines = Play.Lines("3Machine_Scene", "tap Off-btn-", "show Green-Light-on", "tap On-Buttn", "show drill_machine", "show Rooling-1",
            "wait 19.9", "tap Off-btn-", "show Wood-board", "show drill_machine", "wait 0.2", "show Wood-board (1)", "tap Off-btn-",
            "show drill_machine", "show Green-Light-on", "show Rooling-4", "wait 1", "show Next-button", "tap Next-button", "tap Next-button", "wait 4");
        Assert.Equal("ad: banner BOTTOM_CENTER", lines[1]);
        Assert.Contains("sprite=off", lines.First(l => l.StartsWith("Green-Light-on ")));
        Assert.EndsWith("audio=on", lines.First(l => l.StartsWith("drill_machine ")));
        Assert.Contains("anim=on", lines.First(l => l.StartsWith("Rooling-1 ")));
        Assert.Contains("pos=(4.07, -1.44, 0.00)", lines.Shown("Wood-board"));
        Assert.EndsWith("audio=on", lines.Where(l => l.StartsWith("drill_machine ")).ElementAt(1));
        Assert.EndsWith("audio=off", lines.Shown("drill_machine"));
        Assert.Contains("sprite=off", lines.Shown("Green-Light-on"));
        Assert.Contains("anim=off", lines.Shown("Rooling-4"));
        Assert.Contains("pos=(3.85, 0.66, 0.00)", lines.Shown("Next-button"));
        // Next-button is tapped twice, yet only one interstitial and one scene line may appear.
        Assert.Single(lines, "scene: 4Brush_Scene");
        Assert.Single(lines, "ad: interstitial");
    }

    [Fact]
    public void BrushingRunsTwoPassesThenBringsTheNextButton()
    {
        // Wood-board (1) starts at x = 8 and, after the second 11-second pass, sits where
        // Wood-board ended the first, at (3.89, -1.53). A third tap of Circle (3) then leaves
        // Sui's animation and the particles off.
        var lines = Play.Lines("4Brush_Scene", "tap Circle (3)", "tap Circle (3)", "show woodParticle", "show Sui", "show Wood-board (1)",
            "wait 11", "show Wood-board", "show drill_machine", "tap Circle (3)", "wait 11", "show Wood-board (1)", "show Sui",
            "tap Circle (3)", "show Sui", "show woodParticle", "wait 1", "show Next-button", "tap Next-button", "wait 4");
        Assert.Equal("ad: banner BOTTOM_LEFT", lines[1]);
        Assert.Contains("particles=on", lines.First(l => l.StartsWith("woodParticle ")));
        Assert.Contains("anim=on", lines.First(l => l.StartsWith("Sui ")));
        Assert.Contains("pos=(8.00, -1.53, 0.00)", lines.First(l => l.StartsWith("Wood-board (1) ")));
        Assert.Contains("pos=(3.89, -1.53, 0.00)", lines.Shown("Wood-board"));
        Assert.EndsWith("audio=off", lines.Shown("drill_machine"));
        Assert.Contains("pos=(3.89, -1.53, 0.00)", lines.Shown("Wood-board (1)"));
        Assert.Contains("anim=on", lines.Where(l => l.StartsWith("Sui ")).ElementAt(1));
        Assert.Contains("anim=off", lines.Shown("Sui"));
        Assert.Contains("particles=off", lines.Shown("woodParticle"));
        Assert.Contains("pos=(3.45, 0.37, 0.00)", lines.Shown("Next-button"));
        Assert.Equal(new[] { "ad: interstitial", "scene: 5Making_scene" }, lines.After("wait 4")[..2]);
    }
}
