using UnityEngine;

public static partial class Scenes
{
    static void Bat()
    {
        var bat = Manager<BatManger>("BatManger");
        bat.scoreboard = Scoreboard();
        Button("1", -4f, 3f, bat, "Gilo_bottle_button", false).Anim();
        Button("1 (1)", -2.5f, 3f, bat, "Handle_Button", false).Anim(false);
        Button("1 (2)", -1f, 3f, bat, "Hammer_Buton", false).Anim(false);
        var blade = Obj("5s", -8f, -1.45f).Sprite();
        var secondBlade = Obj("5s (1)", -10f, -1.45f).Sprite();
        Obj("Glue-wali-rod", -1.3f, 6f).Sprite();
        Obj("Glue-bottle", -1.3f, 2.5f).Sprite().Anim(false);
        Obj("Glue-dot", 0.3f, 0f, blade).Sprite(false);
        Obj("Glue-dot (1)", 0.3f, 0f, secondBlade).Sprite(false);
        Obj("Handle", 1.43f, 11.29f).Sprite();
        Obj("Bat-Handle", 1.43f, 0.5f).Sprite();
        Obj("Bat-Handle (1)", 1.43f, 0.5f).Sprite(false);
        Obj("hammer", 2f, 0f).Sprite(false);
        Button("Next-button", 8f, 0.61f, bat, "Next_Button");
        Obj("5").Sprite(false);
    }

    static void Pack()
    {
        var manager = Obj("Sticker_Manger");
        manager.AddComponent<StickerScene_Manger>().scoreboard = Scoreboard();
        var stickers = manager.AddComponent<Sticker__Manger>();
        var bat = Obj("bat-for-shinner", -8f, -1.43f).Sprite();
        bat.GetComponent<SpriteRenderer>().color = new Color(0.8f, 0.6f, 0.4f, 1f);
        Obj("Bat_Shiner_Collider", 0f, 0f, bat).Collider().With<shinner_Collider>();
        var secondBat = Obj("bat-for-shinner (1)", -10f, -1.43f).Sprite();
        secondBat.GetComponent<SpriteRenderer>().color = new Color(0.8f, 0.6f, 0.4f, 1f);
        Obj("Bat_Shiner_Collider (1)", 0f, 0f, secondBat).Collider(false).With<shinner_Collider>();
        var rod = Obj("Glue-wali-rod", 0f, 2f).Sprite().With<Drag>();
        Obj("Shinner", 0f, 0.5f, rod).Sprite();
        Obj("Shinner (1)", 2f, 3f).Sprite();
        Button("bUTTON", 4f, -3f, stickers, "stickers", false);
        Obj("bAT-sTICKER", -2.43f, -1.43f).Sprite(false);
        Obj("bAT-sTICKER1", -2.43f, -1.43f).Sprite(false);
        Obj("Sticker-machine (1)", 2.2f, 8.84f).Sprite();
        Button("Next-button", 8f, 0.61f, manager.GetComponent<StickerScene_Manger>(), "next_button");
        Obj("1s").Sprite();
        Obj("5").Sprite(false);
        DragSounds();
    }

    static void Van()
    {
        var packing = Manager<BAt_PAcking>("BAt_PAcking");
        packing.scoreboard = Scoreboard();
        Obj("Truck", -10f, -1.25f).Sprite();
        Obj("1", -1.88f, 6f).Sprite();
        Obj("2", -1.64f, 6f).Sprite();
        Obj("bAT-sTICKER", 0f, 0f, Obj("bat-for-shinner", -8f, -1.72f).Sprite()).Sprite();
        Obj("bAT-sTICKER1", 0f, 0f, Obj("bat-for-shinner (1)", -10f, -1.72f).Sprite()).Sprite();
        Button("button", 4f, -3f, packing, "Button_Process");
        Button("Next-button", -8f, -3.5f, packing, "Next_button");
        Obj("1s").Sprite();
        Obj("5").Sprite(false);
        Obj("1new").Sprite(false);
    }

    static void End()
    {
        var end = Manager<Cr_Last_Scene>("Cr_Last_Scene");
        Button("rate-us-", -2f, -2f, end, "rate_us_Button");
        Button("Refresh", 0f, -2f, end, "Refresh_Button");
        Button("Home", 2f, -2f, end, "Home_Button");
    }
}
