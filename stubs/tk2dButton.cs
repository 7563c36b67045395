// Stand-in for 2D Toolkit's tk2dButton: when the player taps its object and the button is enabled,
// it sends messageName to targetObject. Written from the scenes' use of it; not 2D Toolkit's code.
using UnityEngine;

public class tk2dButton : MonoBehaviour
{
    public GameObject targetObject;
    public string messageName;

    void OnMouseUp()
    {
        if (enabled) targetObject.SendMessage(messageName);
    }
}
