/*
 * Runs the main menu. On start it calls DorbeVan.ShowAddBanner with a top-left position and tweens
 * the play, rate, more-games and title objects into place. The play button then starts a timed
 * chain of Invoke calls that ends by loading selection_Scene. Play_Button, playbutton and
 * playbutton2 run in that order, 3.5 s and then 1 s apart, so the scoreboard is already active
 * when its Animator is looked up by name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Menu_Manger : MonoBehaviour
{
    public GameObject scoreboard;
    // Start is called before the first frame update
    void Start()
    {
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.TOP_LEFT);
        // Every tween here passes islocal true, so each target position is relative to the
        // object's parent rather than to world space.
        iTween.MoveTo(GameObject.Find("play-Button-"), iTween.Hash("position", new Vector3(0.29f, -0.17f, 0), "time", 3f, "easetype", iTween.EaseType.spring, "islocal", true));
        iTween.MoveTo(GameObject.Find("rate-us-"), iTween.Hash("position", new Vector3(-0.2653f, -2.217343f, 0), "time", 2.5f, "easetype", iTween.EaseType.spring, "islocal", true));
        iTween.MoveTo(GameObject.Find("More-Games"), iTween.Hash("position", new Vector3(1.55f, -2.217343f, 0), "time", 2.5f, "easetype", iTween.EaseType.spring, "islocal", true));
        iTween.MoveTo(GameObject.Find("Title"), iTween.Hash("position", new Vector3(0.95f, 1.990454f, 0), "time", 2f, "easetype", iTween.EaseType.easeInOutBounce, "islocal", true));
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void Play_Button()
    {
        // Disabling the tk2dButton stops a second press from queuing another chain of Invokes and
        // scene loads.
        GameObject.Find("play-Button-").GetComponent<tk2dButton>().enabled = false;
        scoreboard.SetActive(true);
        Invoke("playbutton", 3.5f);
    }

    void playbutton()
    {
        // GameObject.Find returns only active objects, so this lookup relies on the scoreboard
        // having been activated 3.5 s earlier in Play_Button.
        GameObject.Find("Score-board").GetComponent<Animator>().enabled = true;
        Invoke("playbutton2", 1f);
    }

    void playbutton2()
    {
        GameObject.Find("1 (1)").GetComponent<SpriteRenderer>().enabled = true;
        DorbeVan.ShowInterstitial();
        SceneManager.LoadScene("selection_Scene");
    }

    public void Rate_us_Button()
    {
        DorbeVan.ShowInterstitial();

        Application.OpenURL("https://play.google.com/store/apps/details?id=com.jalrevio.kids.games.cricket.factory.career");
    }

    public void More_Game_Button()
    {
        DorbeVan.ShowInterstitial();
        Application.OpenURL("https://play.google.com/store/apps/dev?id=1234567890123456789");
    }


}
