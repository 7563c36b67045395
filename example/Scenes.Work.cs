using UnityEngine;

public static partial class Scenes
{
    static void Tree()
    {
        var saw = Obj("Saw", 0f, 3.5f).Sprite().With<Drag>().Collider().With<collider_Cricket>();
        saw.GetComponent<collider_Cricket>().saw_machine = saw;
        var trees = Obj("tree_Manger");
        Obj("halftreecollider", -3f, 0f, trees).Collider();
        Obj("fulltreecollider", -3f, -1.5f, trees).Collider(false);
        Obj("halftreecollider (1)", 5f, 0f, trees).Collider();
        Obj("fulltreecollider (1)", 5f, -1.5f, trees).Collider(false);
        Obj("Leaves", -3f, 1.5f, trees).Sprite();
        Obj("Leaves1", 5f, 1.5f, trees).Sprite();
        Obj("wood-piece", -3f, -3f, trees).Sprite().With<Drag>().Collider(false);
        Obj("wood-piece1", 5f, -3f, trees).Sprite().With<Drag>().Collider(false);
        foreach (var name in new[] { "woodParticle", "woodParticle (1)", "woodParticle (2)", "woodParticle (3)", "Stars (1)" }) Obj(name).Particles();
        Obj("tractor").Audio();
        Obj("Indicator").Sprite();
        foreach (var name in new[] { "Indicator (1)", "Indicator (2)", "Indicator (3)", "IndicatorN", "IndicatorN (1)" }) Obj(name).Sprite(false);
        var truck = Obj("Truck-Upper", -12f, -1.5555f).Sprite();
        Obj("truckwood", 1.2f, 0.3f, truck).Sprite().Collider(false).With<collider_Cricket>();
        Obj("truckwood (1)", -1.2f, -0.3f, truck).Sprite().Collider(false).With<collider_Cricket>();
        foreach (var name in new[] { "Wheel-1", "wheel-2", "wheel-3" }) Obj(name).Sprite().Anim();
        var work = Manager<Working_Manger>("Working_Manger");
        work.scoreboard = Scoreboard();
        Button("Next-button", 8f, -2f, work, "next_button");
        Obj("1 (1)").Sprite();
        Obj("3").Sprite(false);
        DragSounds();
    }

    static void Machine()
    {
        var machine = Manager<Machine_Scene>("Machine_Scene");
        machine.scoreboard = Scoreboard();
        Button("On-Buttn", -3f, 2.5f, machine, "On_Button");
        Button("Off-btn-", -1.5f, 2.5f, machine, "On_Button", false).GetComponent<SpriteRenderer>().enabled = false;
        foreach (var name in new[] { "Red-Light-On-", "Green-Light-on", "Rooling-1", "Rooling-4", "Rooling-1 (1)" }) Obj(name).Sprite().Anim();
        Obj("Indicator").Sprite();
        Obj("drill_machine").Audio();
        foreach (var name in new[] { "Wooden-piece", "Wooden-piece (1)" }) Obj(name, -8f, -1.47f).Sprite();
        foreach (var name in new[] { "Wood-board", "Wood-board (1)" }) Obj(name, -2f, -1.44f).Sprite();
        Button("Next-button", 8f, 0.66f, machine, "next_Button");
        Obj("1").Sprite();
        Obj("5").Sprite(false);
    }

    static void Brush()
    {
        var brush = Manager<Brush_scene>("Brush_scene");
        brush.scoreboard = Scoreboard();
        Button("Circle (3)", 0f, 2.5f, brush, "Button_Move").Anim(false);
        foreach (var name in new[] { "Circle", "Circle (1)", "Circle (2)", "Sui", "Sui1", "Brush-1" }) Obj(name).Sprite().Anim(false);
        Obj("woodParticle").Particles();
        Obj("drill_machine").Audio();
        Obj("Indicator").Sprite();
        foreach (var name in new[] { "Wood-board", "Wood-board (1)" }) Obj(name, 8f, -1.53f).Sprite();
        Button("Next-button", 8f, 0.37f, brush, "next_Button");
        Obj("1").Sprite();
        Obj("5").Sprite(false);
    }
}
