/*
 * Start calls DorbeVan.ShowAddBanner at TOP_RIGHT, and Next_Button shows the scoreboard; 3.5 s
 * later waitfortime enables its Animator, calls DorbeVan.ShowInterstitial and loads 7nextScene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;


public class Last_scene : MonoBehaviour {
    public GameObject scoreboard;

	// Use this for initialization
	void Start () {

        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.TOP_RIGHT);
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    public void Next_Button ()
    {

        GameObject.Find("Next-button").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("1").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("5").GetComponent<SpriteRenderer>().enabled = true;

        scoreboard.SetActive(true);
        // Invoke finds waitfortime by its string name, so renaming the method breaks this delay.
        Invoke("waitfortime", 3.5f);
    }

    void waitfortime ()
    {
        GameObject.Find("Score-board").GetComponent<Animator>().enabled = true;

        DorbeVan.ShowInterstitial();
        SceneManager.LoadScene("7nextScene");
    }
}
