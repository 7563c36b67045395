/*
 * Drives a two-bat sticker sequence. Start slides the first bat in, and each press of stickers
 * (counted in c1) shows a sticker and moves the sticker machine. The first press also runs
 * next_bat, which swaps in the second bat and switches on the glue rod and shiner collider. The
 * button is disabled on every press and re-enabled by shinner_Collider once a bat has been shined,
 * which gates the second press.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Sticker__Manger : MonoBehaviour
{
    /// <summary>
    /// Counts presses of stickers. Only the values 1 and 2 trigger anything, so a third press just
    /// disables the button.
    /// </summary>
    private int c1;
    // Start is called before the first frame update
    void Start()
    {
        iTween.MoveTo(GameObject.Find("bat-for-shinner"), iTween.Hash("position", new Vector3(-2.43f, -1.43f, 0), "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void stickers()
    {
        GameObject.Find("bUTTON").GetComponent<tk2dButton>().enabled = false;
        c1 = c1 + 1;
        if (c1 == 1)
        {
            GameObject.Find("bAT-sTICKER").GetComponent<SpriteRenderer>().enabled = true;
            iTween.MoveTo(GameObject.Find("Sticker-machine (1)"), iTween.Hash("position", new Vector3(2.2f, 8.84f, 0), "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            StartCoroutine(next_bat());
        }
        if (c1 == 2)
        {
            GameObject.Find("bAT-sTICKER1").GetComponent<SpriteRenderer>().enabled = true;
            iTween.MoveTo(GameObject.Find("Sticker-machine (1)"), iTween.Hash("position", new Vector3(2.2f, 8.84f, 0), "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            iTween.MoveTo(GameObject.Find("bat-for-shinner (1)"), iTween.Hash("position", new Vector3(10.43f, -1.43f, 0), "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
            // Next-button slides into view only after the second sticker, which ends the sequence
            // in this scene.
            iTween.MoveTo(GameObject.Find("Next-button"), iTween.Hash("position", new Vector3(3.56f, 0.61f, 0), "easetype", iTween.EaseType.spring, "Time", 1f, "islocal", true));
        }
    }
    IEnumerator next_bat()
    {
        // Timing: 1 s after the first press the first bat slides out over 2 s. At 2 s the second
        // bat starts sliding in, and the shining colliders and sprites are switched on.
        yield return new WaitForSeconds(1f);
        iTween.MoveTo(GameObject.Find("bat-for-shinner"), iTween.Hash("position", new Vector3(10.43f, -1.43f, 0), "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(1f);
        iTween.MoveTo(GameObject.Find("bat-for-shinner (1)"), iTween.Hash("position", new Vector3(-2.43f, -1.43f, 0), "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
        GameObject.Find("Glue-wali-rod").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("Bat_Shiner_Collider (1)").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("Glue-wali-rod").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("Shinner").GetComponent<SpriteRenderer>().enabled = true;

    }


}
