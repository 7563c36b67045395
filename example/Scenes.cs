using UnityEngine;

/// <summary>
/// The scenes' contents, one builder a scene, as the Unity editor would hold them: the objects
/// that the scripts look up, with their components and the managers' links. Positions put every
/// collider apart from the others, so a trigger fires only where a drag or a move takes one onto
/// another.
/// </summary>
public static partial class Scenes
{
    public static void Register()
    {
        Engine.RegisterScene("Main_Menu", MainMenu);
        Engine.RegisterScene("selection_Scene", Selection);
        Engine.RegisterScene("Tree_Scene", Tree);
        Engine.RegisterScene("3Machine_Scene", Machine);
        Engine.RegisterScene("4Brush_Scene", Brush);
        Engine.RegisterScene("5Making_scene", Making);
        Engine.RegisterScene("6Last_Scene", Glue);
        Engine.RegisterScene("7nextScene", Bat);
        Engine.RegisterScene("8_Pack", Pack);
        Engine.RegisterScene("Van_scene", Van);
        Engine.RegisterScene("9EndScene", End);
    }

    static GameObject Obj(string name, float x = 0, float y = 0, GameObject parent = null)
    {
        var made = new GameObject(name);
        if (parent != null) made.transform.parent = parent.transform;
        made.transform.localPosition = new Vector3(x, y, 0);
        return made;
    }

    static GameObject Sprite(this GameObject target, bool on = true)
    {
        target.AddComponent<SpriteRenderer>().enabled = on;
        return target;
    }

    static GameObject Anim(this GameObject target, bool on = true)
    {
        target.AddComponent<Animator>().enabled = on;
        return target;
    }

    /// <summary>Sets the object's collider, the one its Drag asked for or a new one.</summary>
    static GameObject Collider(this GameObject target, bool on = true)
    {
        (target.GetComponent<BoxCollider>() ?? target.AddComponent<BoxCollider>()).enabled = on;
        return target;
    }

    static GameObject Particles(this GameObject target)
    {
        target.AddComponent<ParticleSystem>();
        return target;
    }

    static GameObject Audio(this GameObject target, bool playing = false)
    {
        var audio = target.AddComponent<AudioSource>();
        if (playing) audio.Play();
        return target;
    }

    static GameObject With<T>(this GameObject target) where T : Component, new()
    {
        target.AddComponent<T>();
        return target;
    }

    static GameObject Button(string name, float x, float y, Component manager, string message, bool on = true)
    {
        var made = Obj(name, x, y).Sprite().Collider();
        var button = made.AddComponent<tk2dButton>();
        button.targetObject = manager.gameObject;
        button.messageName = message;
        button.enabled = on;
        return made;
    }

    /// <summary>The progress board that each manager shows before the next scene.</summary>
    static GameObject Scoreboard()
    {
        var board = Obj("Score-board").Sprite().Anim(false);
        board.SetActive(false);
        return board;
    }

    /// <summary>What Drag stops when a dragged tool is let go.</summary>
    static void DragSounds()
    {
        Obj("drill_machine").Audio();
        Obj("part_thrd").Particles();
    }

    static T Manager<T>(string name) where T : Component, new() => Obj(name).AddComponent<T>();
}
