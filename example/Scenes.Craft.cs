using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    static void Making()
    {
        var making = Manager<making_scene_manger>("making_scene_manger");
        making.scoreboard = Scoreboard();
        Button("Wood-board", -8f, -1.55f, making, "anim_Button", false).Anim(false);
        making.Slide = Obj("Slide").Sprite();
        making.Slide.SetActive(false);
        Button("pen", -3f, 2f, making, "Pen_Button").Anim().With<Collider_dots>().GetComponent<SpriteRenderer>().enabled = false;
        Button("Saw-machine", 5f, 2f, making, "Saw_Button", false).Anim().GetComponent<SpriteRenderer>().enabled = false;
        Button("Next-button", 8f, -2.48f, making, "next_button");
        Button("Next-button1", 10f, -2.48f, making, "NextScene");
        var path = Obj("Path1").AddComponent<iTweenPath>();
        path.pathName = "Path1";
        making.Dots = Obj("Dots");
        for (int n = 0; n < 5; n++)
        {
            var node = new Vector3(-3f + 1.5f * n, 0f, 0f);
            path.nodes.Add(node);
            Obj(n == 0 ? "dot" : $"dot ({n})", node.x, node.y, making.Dots).Sprite(false).Collider().tag = "dots";
        }
        Obj("Stars").Particles();
        foreach (var name in new[] { "1s", "2s", "3s", "4s" }) Obj(name).Sprite(false).Anim(false);
        Obj("5s").Sprite(false);
        Obj("5sn").Sprite(false);
        Obj("Wood-Piece").Sprite();
        Obj("1").Sprite();
    }

    static void Glue()
    {
        var glue = Obj("Gilo_Collider", 1.5f, 1.5f).Collider();
        var pass = glue.AddComponent<Last_collider>();
        glue.AddComponent<Last_scene>().scoreboard = Scoreboard();
        pass.cooldown = Obj("cooldown", -4f, 4f).AddComponent<Image>();
        pass.cooldown1 = Obj("cooldown1", -2f, 4f).AddComponent<Image>();
        pass.cooldown2 = Obj("cooldown2", 0f, 4f).AddComponent<Image>();
        pass.cooldown3 = Obj("cooldown3", 2f, 4f).AddComponent<Image>();
        foreach (var bar in new[] { pass.cooldown, pass.cooldown1, pass.cooldown2, pass.cooldown3 }) bar.fillAmount = 0f;
        Obj("Glue-bottle", -0.78f, -0.911736f).Sprite().Anim().With<Drag>();
        Obj("rubber-bottle", -2.06f, -0.911736f).Sprite().Anim(false).With<Drag>().Collider(false);
        Obj("wood-piece-2 (1)", -3.5f, 2f).Sprite().With<Drag>().Collider(false);
        Obj("Wood-piece-3 (1)", -3.5f, 3.5f).Sprite().With<Drag>().Collider(false);
        Obj("wood-piece-2", 3.3f, -2.5f).Sprite(false);
        Obj("Wood-piece-3", 3.3f, -3f).Sprite(false);
        Obj("Indicator 1", -3.5f, 2.5f).Sprite(false);
        Obj("Indicator 1 (1)", -3.5f, 3f).Sprite(false);
        Button("Next-button", 8f, -2.5f, glue.GetComponent<Last_scene>(), "Next_Button");
        Obj("1").Sprite();
        Obj("5").Sprite(false);
        DragSounds();
    }
}
