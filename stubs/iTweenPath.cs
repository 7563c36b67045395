// Stand-in for iTweenPath, iTween's path component: a named list of nodes that GetPath hands to a
// move. Written from the scripts' calls; not iTween's code.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class iTweenPath : MonoBehaviour
{
    public string pathName;
    public List<Vector3> nodes = new List<Vector3>();

    public static Vector3[] GetPath(string requestedName) =>
        Engine.Objects.SelectMany(o => o.GetComponents<iTweenPath>()).FirstOrDefault(p => p.pathName == requestedName)?.nodes.ToArray();
}
