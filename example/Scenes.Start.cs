using System.Linq;
using UnityEngine;

public static partial class Scenes
{
    static void MainMenu()
    {
        var menu = Manager<Menu_Manger>("Menu_Manger");
        menu.scoreboard = Scoreboard();
        Button("play-Button-", 0.29f, -6f, menu, "Play_Button");
        Button("rate-us-", -0.27f, -7f, menu, "Rate_us_Button");
        Button("More-Games", 1.55f, -7f, menu, "More_Game_Button");
        Obj("Title", 0.95f, 6f).Sprite();
        Obj("1 (1)").Sprite(false);
        Obj("BgSound").Audio(true).With<BgSoundScript>();
    }

    static void Selection()
    {
        var selection = Manager<Selection_Scene>("Selection_Scene");
        selection.Flags = new[] { "India-flag", "Australia-flag", "England-flag", "Pakistan-flag", "South-Africa-flag" }
            .Select(name => new Sprite { name = name }).ToArray();
        selection.Bats = Enumerable.Range(1, 7).Select(n => new Sprite { name = "bat-" + n }).ToArray();
        selection.MainFlag = Obj("MainFlag", -2f, 0.5f).Sprite();
        selection.MainBat = Obj("MainBat", 2f, 0.5f).Sprite();
        selection.Select_bat = Enumerable.Range(0, 7)
            .Select(n => Button(n == 0 ? "bat-choice" : $"bat-choice ({n})", -4.5f + 1.5f * n, -3f, selection, "All_hide")).ToArray();
        selection.scoreboard = Scoreboard();
        Button("next-arrow", 5f, 0.5f, selection, "Next_Button");
        Button("back-arrow", -5f, 0.5f, selection, "Back_Button");
        Button("MainPics", 0f, -1.5f, selection, "Selection_Flag");
        Obj("Stars").Particles();
        Obj("select-your-favourite-Text", -0.05f, 6f).Sprite();
        Obj("1 (1)").Sprite();
        Obj("2").Sprite(false);
    }
}
