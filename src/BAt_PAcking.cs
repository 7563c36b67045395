/*
 * Runs a scripted scene that packs two bats into a truck using iTween animations. Start slides the
 * truck and the objects "1" and "2" into place, then moves the first bat in once those two-second
 * moves finish. Each press of the button raises counter and starts a coroutine whose branch
 * depends on that count: the first press packs "bat-for-shinner" and brings in "bat-for-shinner
 * (1)", and the second press packs that bat and slides in the Next button. Next_button shows the
 * scoreboard and, after a delay, loads "9EndScene". Every object is looked up by its exact scene
 * name, so renaming any of them breaks the sequence.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class BAt_PAcking : MonoBehaviour {
    public int counter;
    public GameObject scoreboard;
    // Start is called before the first frame update
    void Start()
    {
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.TOP_RIGHT);
        iTween.MoveTo(GameObject.Find("Truck"), iTween.Hash("position", new Vector3(3.4f, -1.25f, 0f), "easetype", iTween.EaseType.linear, "Time", 2f, "islocal", true));
        iTween.MoveTo(GameObject.Find("1"), iTween.Hash("position", new Vector3(-1.88f, 1.87f, 0f), "easetype", iTween.EaseType.linear, "Time", 2f, "islocal", true));
        iTween.MoveTo(GameObject.Find("2"), iTween.Hash("position", new Vector3(-1.64f, 0.89f, 0f), "easetype", iTween.EaseType.linear, "Time", 2f, "islocal", true));
        // The 2-second delay matches the 2-second tweens above, so the bat starts moving only
        // after the truck and props have arrived.
        Invoke("bat_Move", 2);
       }
    void bat_Move() {
        iTween.MoveTo(GameObject.Find("bat-for-shinner"), iTween.Hash("position", new Vector3(-0.9f, -1.72f, 0f), "easetype", iTween.EaseType.linear, "Time", 2f, "islocal", true));
    }
    // Update is called once per frame
    void Update()
    {
               
    }
    public void Button_Process()
    {
        // The counter is raised before the coroutine starts, so the coroutine reads 1 on the first
        // press and 2 on the second.
        counter++;
        // Turning the button off stops another press from starting a second, overlapping coroutine
        // while this sequence is still animating.
        GameObject.Find("button").GetComponent<tk2dButton>().enabled = false;
        StartCoroutine(Button_Process_p());

    }
    IEnumerator Button_Process_p()
    {
        // Any counter value other than 1 or 2 matches neither branch, so the coroutine does
        // nothing.
        if (counter == 1)
        {
            yield return new WaitForSeconds(1f);
            iTween.MoveTo(GameObject.Find("1"), iTween.Hash("position", new Vector3(-1.88f, 1.87f, 0f), "easetype", iTween.EaseType.linear, "Time", 2f, "islocal", true));
            yield return new WaitForSeconds(1f);
            iTween.RotateTo(GameObject.Find("2"), iTween.Hash("z", -50f, "easetype", iTween.EaseType.linear, "time", 0.9f));
            yield return new WaitForSeconds(1f);
            // Parenting the bat to "2" makes it follow the -50 degree rotation back to 0 below, as
            // if the arm were carrying it.
            GameObject.Find("bat-for-shinner").transform.parent = GameObject.Find("2").transform;
            yield return new WaitForSeconds(3f);
            iTween.RotateTo(GameObject.Find("2"), iTween.Hash("z", 0f, "easetype", iTween.EaseType.linear, "time", 0.9f));
            iTween.RotateTo(GameObject.Find("bat-for-shinner"), iTween.Hash("z", 0f, "easetype", iTween.EaseType.linear, "time", 0.9f));
            yield return new WaitForSeconds(1f);
            // Reparenting to Truck makes the local target (-0.18, 1.45) relative to the truck, so
            // the bat lands in the truck's load area.
            GameObject.Find("bat-for-shinner").transform.parent = GameObject.Find("Truck").transform;
            iTween.MoveTo(GameObject.Find("bat-for-shinner"), iTween.Hash("position", new Vector3(-0.18f, 1.45f, 0f), "easetype", iTween.EaseType.linear, "Time", 2f, "islocal", true));
            // The bat and its sticker are hidden as the move starts, so the bat appears to vanish
            // into the truck rather than being seen moving there.
            GameObject.Find("bat-for-shinner").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("bAT-sTICKER").GetComponent<SpriteRenderer>().enabled = false;
            yield return new WaitForSeconds(1f);
            iTween.MoveTo(GameObject.Find("bat-for-shinner (1)"), iTween.Hash("position", new Vector3(-0.9f, -1.72f, 0f), "easetype", iTween.EaseType.linear, "Time", 2f, "islocal", true));
            yield return new WaitForSeconds(1f);
            // Only the first branch turns the button back on. After the second press it stays off,
            // and the Next button takes over.
            GameObject.Find("button").GetComponent<tk2dButton>().enabled = true;
        }
        if (counter == 2)
        {
            yield return new WaitForSeconds(1f);
            iTween.MoveTo(GameObject.Find("1"), iTween.Hash("position", new Vector3(-1.88f, 1.87f, 0f), "easetype", iTween.EaseType.linear, "Time", 2f, "islocal", true));
            yield return new WaitForSeconds(1f);
            iTween.RotateTo(GameObject.Find("2"), iTween.Hash("z", -50f, "easetype", iTween.EaseType.linear, "time", 0.9f));
            yield return new WaitForSeconds(1f);
            GameObject.Find("bat-for-shinner (1)").transform.parent = GameObject.Find("2").transform;
            yield return new WaitForSeconds(3f);
            iTween.RotateTo(GameObject.Find("2"), iTween.Hash("z", 0f, "easetype", iTween.EaseType.linear, "time", 0.9f));
            iTween.RotateTo(GameObject.Find("bat-for-shinner (1)"), iTween.Hash("z", 0f, "easetype", iTween.EaseType.linear, "time", 0.9f));
            yield return new WaitForSeconds(1f);
            GameObject.Find("bat-for-shinner (1)").transform.parent = GameObject.Find("Truck").transform;
            iTween.MoveTo(GameObject.Find("bat-for-shinner (1)"), iTween.Hash("position", new Vector3(-0.18f, 1.45f, 0f), "easetype", iTween.EaseType.linear, "Time", 2f, "islocal", true));
            GameObject.Find("bat-for-shinner (1)").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("bAT-sTICKER1").GetComponent<SpriteRenderer>().enabled = false;
            yield return new WaitForSeconds(1f);
            // The spring ease makes the Next button overshoot and settle, which draws attention to
            // it as the way forward.
            iTween.MoveTo(GameObject.Find("Next-button"), iTween.Hash("position", new Vector3(-1.95f, -1.61f, 0f), "easetype", iTween.EaseType.spring, "Time", 1f, "islocal", true));
        }




    }
    public void Next_button()
    {
        // Disabling the Next button keeps repeated presses from scheduling more than one delayed
        // scene load.
        GameObject.Find("Next-button").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("1s").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("5").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("1new").GetComponent<SpriteRenderer>().enabled = true;
        scoreboard.SetActive(true);
        // The 3.5-second delay leaves the scoreboard visible before waitfortime changes scene.
        Invoke("waitfortime", 3.5f);
    }
    void waitfortime()
    {
        GameObject.Find("Score-board").GetComponent<Animator>().enabled = true;
        DorbeVan.ShowInterstitial();
        SceneManager.LoadScene("9EndScene");
    }
}
