using UnityEngine;

/// <summary>
/// What the scenes share: the spot a dragged tool goes back to, and the PlayerPrefs key of the
/// chosen flag.
/// </summary>
public class GameManager
{
    public static GameManager Instance = new GameManager();
    public Vector3 is_old_position;
    public string Select_flag = "Select_flag";
}
