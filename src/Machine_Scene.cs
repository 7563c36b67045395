/*
 * Runs a machine sequence from one handler whose behaviour depends on how many times it has been
 * called. Start sets the lights and rollers still and hidden. The first On_Button call starts
 * them, plays drill_machine's audio and chains timed moves through Invoke into b1 at 10 s and b2
 * at 20 s, where Off-btn- becomes clickable. The second call stops everything and moves
 * Next-button. next_Button then shows the scoreboard, and waitfortime loads 4Brush_Scene 3.5 s
 * later.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class Machine_Scene : MonoBehaviour {
    /// <summary>
    /// Only the values 1 and 2 act; later calls just increment it.
    /// </summary>
    public int counter;

    public GameObject scoreboard;

	// Use this for initialization
	void Start () {
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BOTTOM_CENTER);
        // The Animators stay off until the first On_Button call, so the lights and rollers hold
        // still.
        GameObject.Find("Red-Light-On-").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("Red-Light-On-").GetComponent<Animator>().enabled = false;
        GameObject.Find("Green-Light-on").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("Green-Light-on").GetComponent<Animator>().enabled = false;
        GameObject.Find("Rooling-1").GetComponent<Animator>().enabled = false;
        GameObject.Find("Rooling-4").GetComponent<Animator>().enabled = false;
        GameObject.Find("Rooling-1 (1)").GetComponent<Animator>().enabled = false;
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    public void On_Button ()
    {
        counter = counter + 1;
        if(counter == 1)
        {
           
            GameObject.Find("Indicator").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("drill_machine").GetComponent<AudioSource>().Play();
            // On-Buttn's tk2dButton is disabled so this branch cannot rerun; Off-btn-'s tk2dButton
            // is enabled later, by b2.
            GameObject.Find("On-Buttn").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("On-Buttn").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("Off-btn-").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Red-Light-On-").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Red-Light-On-").GetComponent<Animator>().enabled = true;
            GameObject.Find("Green-Light-on").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Green-Light-on").GetComponent<Animator>().enabled = true;
            GameObject.Find("Rooling-1").GetComponent<Animator>().enabled = true;
            GameObject.Find("Rooling-4").GetComponent<Animator>().enabled = true;
            GameObject.Find("Rooling-1 (1)").GetComponent<Animator>().enabled = true;
            // Wooden-piece slides for 7 s, and b1 follows at 10 s, 3 s after it stops.
            iTween.MoveTo(GameObject.Find("Wooden-piece"), iTween.Hash("position", new Vector3(1.888278f, -1.473178f, 0f), "time", 7f, "easetype", iTween.EaseType.linear, "islocal", true));
            Invoke("b1", 10f);
        }

        if (counter == 2)
        {
            // Undoes the first branch and springs Next-button to local (3.85, 0.66) over 1 s.
            GameObject.Find("On-Buttn").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Off-btn-").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("Off-btn-").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("drill_machine").GetComponent<AudioSource>().Stop();
            GameObject.Find("Indicator").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("Red-Light-On-").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("Red-Light-On-").GetComponent<Animator>().enabled = false;
            GameObject.Find("Green-Light-on").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("Green-Light-on").GetComponent<Animator>().enabled = false;
            GameObject.Find("Rooling-1").GetComponent<Animator>().enabled = false;
            GameObject.Find("Rooling-4").GetComponent<Animator>().enabled = false;
            GameObject.Find("Rooling-1 (1)").GetComponent<Animator>().enabled = false;
            iTween.MoveTo(GameObject.Find("Next-button"), iTween.Hash("position", new Vector3(3.85f, 0.66f, 0f), "time", 1f, "easetype", iTween.EaseType.spring, "islocal", true));
        }
    }

    /// <summary>
    /// At 10 s Wood-board moves for 5 s and Wooden-piece (1) for 7 s to the same spot as
    /// Wooden-piece; b2 follows 10 s later.
    /// </summary>
    void b1()
    {
        iTween.MoveTo(GameObject.Find("Wood-board"), iTween.Hash("position", new Vector3(4.07f, -1.44f, 0f), "time", 5f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.MoveTo(GameObject.Find("Wooden-piece (1)"), iTween.Hash("position", new Vector3(1.888278f, -1.473178f, 0f), "time", 7f, "easetype", iTween.EaseType.linear, "islocal", true));
        Invoke("b2", 10f);
    }

    /// <summary>
    /// Only here, 20 s after the first press, do Off-btn-'s tk2dButton and Indicator come back on.
    /// </summary>
    void b2()
    {
        iTween.MoveTo(GameObject.Find("Wood-board (1)"), iTween.Hash("position", new Vector3(4.07f, -1.44f, 0f), "time", 5f, "easetype", iTween.EaseType.linear, "islocal", true));
        GameObject.Find("Off-btn-").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("Indicator").GetComponent<SpriteRenderer>().enabled = true;
    }

    void next_Button ()
    {

        GameObject.Find("Next-button").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("1").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("5").GetComponent<SpriteRenderer>().enabled = true;


        scoreboard.SetActive(true);
        // Invoke finds waitfortime by its string name after 3.5 s; renaming the method breaks it.
        Invoke("waitfortime", 3.5f);

    }

    void waitfortime()
    {
        GameObject.Find("Score-board").GetComponent<Animator>().enabled = true;

        DorbeVan.ShowInterstitial();
        SceneManager.LoadScene("4Brush_Scene");
    }
}
