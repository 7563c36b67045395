/*
 * Calls for a top-left banner on start. When next_button is pressed, it disables that button,
 * swaps the "1s" and "5" sprites, activates the scoreboard and loads Van_scene 3.5 s later.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class StickerScene_Manger : MonoBehaviour
{
    public GameObject scoreboard;
    // Start is called before the first frame update
    void Start()
    {
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.TOP_LEFT);
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void next_button()
    {
        GameObject.Find("Next-button").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("1s").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("5").GetComponent<SpriteRenderer>().enabled = true;
        scoreboard.SetActive(true);
        Invoke("waitfortime", 3.5f);
    }

    void waitfortime()
    {
        // Score-board must be active for Find to return it; the SetActive call in next_button
        // provides that.
        GameObject.Find("Score-board").GetComponent<Animator>().enabled = true;
        DorbeVan.ShowInterstitial();
        SceneManager.LoadScene("Van_scene");
    }
}
