/*
 * Lets the player drag this object with the mouse while keeping the grab offset, and raises one
 * event on press, one on each drag frame and one on release. Before each drag, the object's
 * position is saved in the shared GameManager.Instance.is_old_position. On release, the object
 * snaps back to that position, and the "drill_machine" sound and the "part_thrd" particles are
 * stopped.
 */
using UnityEngine;
[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{
    public event System.Action ActionDownEvent;
    public event System.Action ActionMoveEvent;
    public event System.Action ActionUpEvent;

    #region 变量

    /// <summary>
    /// 目标的中心点.
    /// </summary>
    private Vector3 screenPoint;

    /// <summary>
    /// 目标中心坐标与点击点的偏移量.
    /// </summary>
    private Vector3 offset;

    #endregion

    /// <summary>
    /// 按下鼠标
    /// </summary>
    void OnMouseDown()
    {
        // OnMouseUp reads this shared value back, so the object returns to where this drag began.
        GameManager.Instance.is_old_position = this.gameObject.transform.position;

        // 物体中心位置减去鼠标位置
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,screenPoint.z));

        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }

    }

    void OnMouseDrag()
    {

        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y,screenPoint.z);
        // Adding the stored offset keeps the same point of the object under the cursor instead of
        // jumping its centre to the cursor.
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;

        transform.position = curPosition;
        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }
    }
    void OnMouseUp()
    {
        GameObject.Find("drill_machine").GetComponent<AudioSource>().Stop();
        GameObject.Find("part_thrd").GetComponent<ParticleSystem>().Stop();
        gameObject.transform.position = GameManager.Instance.is_old_position;
        Cursor.visible = true;
        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }
    }


}
