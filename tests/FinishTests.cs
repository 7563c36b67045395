/// <summary>
/// Plays the last four scenes from their start, checking each one's banner position, the object
/// states its taps and drags lead to, and the interstitial and scene lines that end it, then the
/// end screen's three buttons. Commands run in order on game time, so each run's waits decide which
/// state its show lines catch.
/// </summary>
public class FinishTests
{
    [Fact]
    public void FittingBothHandlesLeadsToThePacking()
    {
        // Buttons 1, 1 (1) and 1 (2) serve both bats in turn. The tap of 1 at time zero leaves
        // Glue-dot hidden, and the one a second later shows it. After tap 1 (2) and 7 seconds, 5s
        // has moved to (10.59, -1.45) while 5s (1) still waits at (-2.79, -1.45).
        var lines = Play.Lines("7nextScene", "tap 1", "show Glue-dot", "wait 1", "tap 1", "show Glue-dot", "wait 3", "tap 1 (1)", "wait 3.1",
            "show Bat-Handle", "tap 1 (2)", "wait 7", "show 5s", "show 5s (1)", "tap 1", "wait 8", "show Glue-dot (1)", "tap 1 (1)", "wait 3",
            "show Bat-Handle (1)", "tap 1 (2)", "wait 7", "show 5s (1)", "show Next-button", "tap Next-button", "wait 4");
        Assert.Equal("ad: banner BOTTOM_LEFT", lines[1]);
        Assert.Contains("sprite=off", lines.First(l => l.StartsWith("Glue-dot ")));
        // ElementAt(1) is the second Glue-dot line, printed after the tap made one second in.
        Assert.Contains("sprite=on", lines.Where(l => l.StartsWith("Glue-dot ")).ElementAt(1));
        // Bat-Handle reports parent=5s, so it is carried along when 5s moves off to x = 10.59.
        Assert.Contains("pos=(3.65, 0.02, 0.00) rot=0.00 parent=5s sprite=on", lines.Shown("Bat-Handle"));
        Assert.Contains("pos=(10.59, -1.45, 0.00)", lines.Shown("5s"));
        Assert.Contains("pos=(-2.79, -1.45, 0.00)", lines.First(l => l.StartsWith("5s (1) ")));
        Assert.Contains("sprite=on", lines.Shown("Glue-dot (1)"));
        Assert.Contains("pos=(3.65, 0.02, 0.00) rot=0.00 parent=5s (1) sprite=on", lines.Shown("Bat-Handle (1)"));
        Assert.Contains("pos=(10.59, -1.45, 0.00)", lines.Shown("5s (1)"));
        Assert.Contains("pos=(3.56, 0.61, 0.00)", lines.Shown("Next-button"));
        Assert.Equal(new[] { "ad: interstitial", "scene: 8_Pack" }, lines.After("wait 4")[..2]);
    }

    [Fact]
    public void PolishingAndStickeringBothBatsLeadsToTheVan()
    {
        // Three strokes of the rod leave the first bat tinted (0.80, 0.60, 0.40) and bUTTON off.
        // The fourth stroke turns the bat white and hides the rod, and only then does tapping
        // bUTTON show the sticker. The tap made before any stroke leaves the sticker hidden.
        var lines = Play.Lines("8_Pack", "tap bUTTON", "show bAT-sTICKER", "wait 2", "drag Glue-wali-rod to Bat_Shiner_Collider",
            "drag Glue-wali-rod to Bat_Shiner_Collider", "drag Glue-wali-rod to Bat_Shiner_Collider", "show bat-for-shinner", "show bUTTON",
            "drag Glue-wali-rod to Bat_Shiner_Collider", "show bat-for-shinner", "show Glue-wali-rod", "tap bUTTON", "show bAT-sTICKER",
            "wait 4", "show bat-for-shinner (1)", "show Glue-wali-rod", "drag Glue-wali-rod to Bat_Shiner_Collider (1)",
            "drag Glue-wali-rod to Bat_Shiner_Collider (1)", "drag Glue-wali-rod to Bat_Shiner_Collider (1)",
            "drag Glue-wali-rod to Bat_Shiner_Collider (1)", "show bat-for-shinner (1)", "tap bUTTON", "wait 1", "show bAT-sTICKER1",
            "show Next-button", "tap Next-button", "wait 4");
        Assert.Equal("ad: banner TOP_LEFT", lines[1]);
        Assert.Contains("sprite=off", lines.First(l => l.StartsWith("bAT-sTICKER ")));
        Assert.Contains("color=(0.80, 0.60, 0.40, 1.00)", lines.First(l => l.StartsWith("bat-for-shinner ")));
        Assert.Contains("button=off", lines.First(l => l.StartsWith("bUTTON ")));
        Assert.Contains("color=(1.00, 1.00, 1.00, 1.00)", lines.Where(l => l.StartsWith("bat-for-shinner ")).ElementAt(1));
        Assert.Contains("sprite=off color=(1.00, 1.00, 1.00, 1.00) order=0 collider=off", lines.First(l => l.StartsWith("Glue-wali-rod ")));
        Assert.Contains("sprite=on", lines.Shown("bAT-sTICKER"));
        Assert.Contains("pos=(-2.43, -1.43, 0.00)", lines.First(l => l.StartsWith("bat-for-shinner (1) ")));
        Assert.Contains("sprite=on color=(1.00, 1.00, 1.00, 1.00) order=0 collider=on", lines.Shown("Glue-wali-rod"));
        Assert.Contains("color=(1.00, 1.00, 1.00, 1.00)", lines.Shown("bat-for-shinner (1)"));
        Assert.Contains("sprite=on", lines.Shown("bAT-sTICKER1"));
        Assert.Contains("pos=(3.56, 0.61, 0.00)", lines.Shown("Next-button"));
        Assert.Equal(new[] { "ad: interstitial", "scene: Van_scene" }, lines.After("wait 4")[..2]);
    }

    [Fact]
    public void PackingBothBatsLeadsToTheEnd()
    {
        // At 8.9 seconds button still reports off even after a tap, and 0.2 seconds later it
        // reports on. One more tap and 9 seconds then leave both bats parented to Truck at (-0.18,
        // 1.45) with their sprites off.
        var lines = Play.Lines("Van_scene", "wait 4", "show Truck", "show 1", "show bat-for-shinner", "tap button", "tap button", "wait 8.9",
            "tap button", "show button", "wait 0.2", "show button", "tap button", "wait 9", "show bat-for-shinner", "show bat-for-shinner (1)",
            "show bAT-sTICKER1", "show Next-button", "tap Next-button", "wait 4");
        Assert.Equal("ad: banner TOP_RIGHT", lines[1]);
        Assert.Contains("pos=(3.40, -1.25, 0.00)", lines.Shown("Truck"));
        Assert.Contains("pos=(-1.88, 1.87, 0.00)", lines.Shown("1"));
        Assert.Contains("pos=(-0.90, -1.72, 0.00)", lines.First(l => l.StartsWith("bat-for-shinner ")));
        Assert.Contains("pos=(-0.18, 1.45, 0.00) rot=0.00 parent=Truck sprite=off", lines.Shown("bat-for-shinner"));
        Assert.Contains("button=off", lines.First(l => l.StartsWith("button ")));
        Assert.Contains("button=on", lines.Shown("button"));
        Assert.Contains("pos=(-0.18, 1.45, 0.00) rot=0.00 parent=Truck sprite=off", lines.Shown("bat-for-shinner (1)"));
        Assert.Contains("sprite=off", lines.Shown("bAT-sTICKER1"));
        Assert.Contains("pos=(-1.95, -1.61, 0.00)", lines.Shown("Next-button"));
        Assert.Equal(new[] { "ad: interstitial", "scene: 9EndScene" }, lines.After("wait 4")[..2]);
    }

    [Fact]
    public void TheEndScreenRatesRestartsAndGoesHome()
    {
        // Each end-screen button prints its unity ad line first, so index 0 after the rate tap is
        // the ad and index 1 is the url.
        var rate = Play.Lines("9EndScene", "tap rate-us-", "tap Refresh");
        Assert.Equal("ad: banner TOP_LEFT", rate[1]);
        Assert.Equal("ad: unity ad", rate.After("tap rate-us-")[0]);
        Assert.StartsWith("url: https://play.google.com/store/apps/details?id=", rate.After("tap rate-us-")[1]);
        Assert.Equal(new[] { "ad: unity ad", "scene: selection_Scene" }, rate.After("tap Refresh")[..2]);
        Assert.Equal(new[] { "ad: unity ad", "scene: Main_Menu" }, Play.Lines("9EndScene", "tap Home").After("tap Home")[..2]);
    }
}
