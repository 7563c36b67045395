/*
 * Steps through a wood-cutting sequence in which each stage is unlocked by the one before. Start
 * slides the wood board in, then enables its animation and button; anim_Button reveals the slide
 * and pen. Pen_Button moves the pen along Path1 and then brings in Next-button, and next_button
 * swaps to the saw. Saw_Button moves the saw along the same path while Wood_Move animates the
 * pieces, and sawmove then shows Next-button1, whose NextScene loads 6Last_Scene after 3.5 s.
 * Objects are looked up by name at each step, so they must exist and be active at that moment.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class making_scene_manger : MonoBehaviour
{
    public GameObject Slide;
    public GameObject Dots;
    public GameObject scoreboard;
    // Start is called before the first frame update
    void Start()
    {
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.TOP_LEFT);
        iTween.MoveTo(GameObject.Find("Wood-board"), iTween.Hash("position", new Vector3(0.7f, -1.55f, 0), "easetype", iTween.EaseType.linear, "Time", 3f, "islocal", true));
        // The 4 s delay lets the 3 s slide finish before the board's Animator and button are
        // switched on.
        Invoke("starts", 4f);
    }

    // Update is called once per frame
    void Update()
    {

    }

    void starts()
    {
        GameObject.Find("Wood-board").GetComponent<Animator>().enabled = true;
        GameObject.Find("Wood-board").GetComponent<tk2dButton>().enabled = true;
    }
    public void anim_Button()
    {
        GameObject.Find("Wood-board").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("Wood-board").GetComponent<SpriteRenderer>().enabled = false;
        // Slide is a serialized reference rather than a Find lookup, so it can be activated even
        // while inactive.
        Slide.SetActive(true);
        GameObject.Find("pen").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("Stars").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Wood-board").GetComponent<SpriteRenderer>().enabled = false;
    }

    public void Pen_Button()
    {
        GameObject.Find("pen").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("pen").GetComponent<Animator>().enabled = false;
        GameObject.Find("Stars").GetComponent<ParticleSystem>().Play();
        iTween.MoveTo(GameObject.Find("pen"), iTween.Hash("path", iTweenPath.GetPath("Path1"), "time", 5f, "easetype", iTween.EaseType.linear, "islocal", true));
        // 5.5 s is the 5 s path tween plus half a second, so the pen is hidden only after it
        // reaches the end of Path1.
        Invoke("penmove", 5.5f);
    }

    void penmove()
    {
        GameObject.Find("pen").GetComponent<SpriteRenderer>().enabled = false;
        iTween.MoveTo(GameObject.Find("Next-button"), iTween.Hash("position", new Vector3(3.37f, -2.48f, 0), "easetype", iTween.EaseType.spring, "Time", 1f, "islocal", true));
    }

    public void next_button()
    {
        GameObject.Find("Next-button").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("Next-button").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("Saw-machine").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("Stars").GetComponent<ParticleSystem>().Play();
        // iTween.Stop removes any tween still running on Wood-board, such as the opening slide.
        iTween.Stop(GameObject.Find("Wood-board"));
        GameObject.Find("Saw-machine").GetComponent<SpriteRenderer>().enabled = true;
    }

    public void NextScene()
    {
        GameObject.Find("Next-button1").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("1").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("5sn").GetComponent<SpriteRenderer>().enabled = true;
        scoreboard.SetActive(true);
        Invoke("waitfortime", 3.5f);
    }

    void waitfortime()
    {
        GameObject.Find("Score-board").GetComponent<Animator>().enabled = true;
        DorbeVan.ShowInterstitial();
        SceneManager.LoadScene("6Last_Scene");
    }

    public void Saw_Button()
    {
        GameObject.Find("Saw-machine").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("Saw-machine").GetComponent<Animator>().enabled = false;
        // The saw reuses Path1, the same path the pen traced.
        iTween.MoveTo(GameObject.Find("Saw-machine"), iTween.Hash("path", iTweenPath.GetPath("Path1"), "time", 5f, "easetype", iTween.EaseType.linear, "islocal", true));
        StartCoroutine(Wood_Move());
    }

    /// <summary>
    /// Timeline from Saw_Button: the five piece sprites appear and Wood-Piece hides at once. At 2 s
    /// the 1s and 3s Animators start, at 2.5 s the 2s Animator, and at 5.5 s the 4s Animator. At
    /// 7.5 s sawmove is scheduled for 9 s, well after the saw's 5 s path ends. 5s is shown but its
    /// Animator is never enabled here.
    /// </summary>
    IEnumerator Wood_Move()
    {
        GameObject.Find("1s").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("2s").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("3s").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("4s").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("5s").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("Wood-Piece").GetComponent<SpriteRenderer>().enabled = false;

        yield return new WaitForSeconds(2f);
        GameObject.Find("1s").GetComponent<Animator>().enabled = true;
        GameObject.Find("3s").GetComponent<Animator>().enabled = true;
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("2s").GetComponent<Animator>().enabled = true;
        yield return new WaitForSeconds(3f);
        GameObject.Find("4s").GetComponent<Animator>().enabled = true;
        yield return new WaitForSeconds(2f);
        Invoke("sawmove", 1.5f);
    }

    void sawmove()
    {
        // Dots is hidden and the saw sprite disappears once cutting is over.
        Dots.SetActive(false);
        GameObject.Find("Saw-machine").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("1s").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("2s").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("3s").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("4s").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("5s").GetComponent<SpriteRenderer>().enabled = true;
        // Next-button1 slides in last, which exposes NextScene only after the cut has finished.
        iTween.MoveTo(GameObject.Find("Next-button1"), iTween.Hash("position", new Vector3(3.37f, -2.48f, 0), "easetype", iTween.EaseType.spring, "Time", 1f, "islocal", true));

    }
}
