/// <summary>
/// Checks the menu and selection scenes: the ads and pages the menu buttons open, music that
/// survives a scene load, the flag and bat counters and their wrap, and how unknown input is
/// reported.
/// </summary>
public class StartTests
{
    [Fact]
    public void MenuShowsAdsOpensPagesAndLoadsSelectionOnce()
    {
        var lines = Play.Lines("Main_Menu", "tap rate-us-", "tap More-Games", "tap play-Button-", "tap play-Button-", "wait 4", "show Score-board", "wait 1");
        Assert.Equal("ad: banner TOP_LEFT", lines[1]);
        // Ranges exclude their upper index, so lines[2..4] holds the echo of the rate tap and the
        // interstitial it prints, and lines[4] is the url printed after them.
        Assert.Equal(new[] { "> tap rate-us-", "ad: interstitial" }, lines[2..4]);
        Assert.StartsWith("url: https://play.google.com/store/apps/details?id=", lines[4]);
        Assert.Equal(new[] { "> tap More-Games", "ad: interstitial", "url: https://play.google.com/store/apps/dev?id=1234567890123456789" }, lines[5..8]);
        Assert.Contains("active", lines.Shown("Score-board"));
        Assert.Contains("anim=on", lines.Shown("Score-board"));
        // The rate and More-Games taps print one interstitial each, so a total of three means the
        // two play taps add only one between them. Assert.Single requires the selection scene to
        // be requested once.
        Assert.Equal(3, lines.Count(l => l == "ad: interstitial"));
        Assert.Single(lines, "scene: selection_Scene");
    }

    [Fact]
    public void MusicKeepsPlayingAcrossTheLoad()
    {
        var lines = Play.Lines("Main_Menu", "show BgSound", "tap play-Button-", "wait 5", "show BgSound");
        Assert.Contains("scene: selection_Scene", lines);
        // BgSound must report audio on both before the play tap and 5 seconds after it.
        Assert.Equal(2, lines.Count(l => l.StartsWith("BgSound active") && l.EndsWith("audio=on")));
    }

    [Fact]
    public void SelectionStepsFlagAndBatAndMovesOnToTheTrees()
    {
        var lines = Play.Lines("selection_Scene", "pref Select_flag", "tap next-arrow", "show MainFlag", "show MainBat", "pref Select_flag",
            "tap bat-choice (2)", "show bat-choice", "show bat-choice (6)", "tap MainPics", "show 2", "wait 4");
        Assert.Equal("ad: banner BOTTOM_LEFT", lines[1]);
        Assert.Contains("pref Select_flag = India-flag", lines);
        Assert.Contains("shows=Australia-flag", lines.Shown("MainFlag"));
        Assert.Contains("shows=bat-2", lines.Shown("MainBat"));
        Assert.Contains("pref Select_flag = Australia-flag", lines);
        Assert.StartsWith("bat-choice inactive", lines.Shown("bat-choice"));
        Assert.StartsWith("bat-choice (6) inactive", lines.Shown("bat-choice (6)"));
        Assert.Contains("sprite=on", lines.Shown("2"));
        Assert.Equal(new[] { "ad: interstitial", "scene: Tree_Scene" }, lines.After("wait 4")[..2]);
    }

    [Fact]
    public void CountersWrapBothWaysOnTheirOwnLengths()
    {
        var back = Play.Lines("selection_Scene", "tap back-arrow", "show MainFlag", "show MainBat", "pref Select_flag");
        Assert.Contains("shows=South-Africa-flag", back.Shown("MainFlag"));
        Assert.Contains("shows=bat-7", back.Shown("MainBat"));
        Assert.Contains("pref Select_flag = South-Africa-flag", back);

        // Five forward steps bring the flag back to India-flag, where it started, while the bat
        // reads bat-6; two more steps reach bat-1. So the flags wrap after five and the bats after
        // seven, which the single back step to South-Africa-flag and bat-7 also shows.
        var forward = Play.Lines("selection_Scene", "tap next-arrow", "tap next-arrow", "tap next-arrow", "tap next-arrow", "tap next-arrow",
            "show MainFlag", "show MainBat", "tap next-arrow", "tap next-arrow", "show MainBat");
        Assert.Contains("shows=India-flag", forward.Shown("MainFlag"));
        Assert.Contains("shows=bat-6", forward.First(l => l.StartsWith("MainBat ")));
        Assert.Contains("shows=bat-1", forward.Shown("MainBat"));
    }

    [Fact]
    public void UnknownCommandsObjectsAndScenesAreReported()
    {
        var lines = Play.Lines("Nowhere", "jump", "tap nobody", "show nobody");
        // The unknown scene's error is the very first line, printed before any command is echoed.
        Assert.Equal("error: Scene 'Nowhere' couldn't be loaded because it has not been added to the build settings", lines[0]);
        Assert.Contains("? unknown command: jump", lines);
        Assert.Contains("? no object named nobody", lines);
        Assert.Contains("nobody not found", lines);
    }
}
