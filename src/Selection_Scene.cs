/*
 * Lets the player cycle through flag and bat sprites. The two counters index into Flags and Bats,
 * and each time the choice changes the current flag sprite's name is written to PlayerPrefs under
 * the key held in GameManager.Instance.Select_flag. Next_Button and Back_Button step both counters
 * together but wrap each one at its own array's bounds, so arrays of different lengths change
 * which bat appears with which flag. Selection_Flag then uses a timed Invoke to show the
 * scoreboard and load Tree_Scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Selection_Scene : MonoBehaviour
{
    /// <summary>
    /// Flags and Bats must be non-empty, because every index taken from the counters assumes at
    /// least one element.
    /// </summary>
    public Sprite[] Flags;
    public Sprite[] Bats;
    public GameObject MainFlag;
    public GameObject MainBat;
    public GameObject[] Select_bat;
    /// <summary>
    /// The counters are public, so their inspector values choose the first flag and bat shown in
    /// Start. They must lie inside the arrays or Start throws.
    /// </summary>
    public int batcounter;
    public int flagcounter;
    public GameObject scoreboard;
    // Start is called before the first frame update
    void Start()
    {
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BOTTOM_LEFT);

        iTween.MoveTo(GameObject.Find("select-your-favourite-Text"), iTween.Hash("position", new Vector3(-0.05f, 2.447218f, 0), "time", 2f, "easetype", iTween.EaseType.easeInOutBounce, "islocal", true));
        MainFlag.GetComponent<SpriteRenderer>().sprite = Flags[flagcounter];
        MainBat.GetComponent<SpriteRenderer>().sprite = Bats[batcounter];

        // The initial flag name is stored at once, so the key holds a value even if the player
        // never presses Next or Back.
        PlayerPrefs.SetString(GameManager.Instance.Select_flag, Flags[flagcounter].name.ToString());
        Debug.Log((Flags[flagcounter]));
    }

    // Update is called once per frame
    void Update()
    {

    }


    /// <summary>
    /// Only the first seven Select_bat entries are deactivated. The array needs at least seven
    /// elements or this throws IndexOutOfRangeException.
    /// </summary>
    public void All_hide()
    {
        Select_bat[0].SetActive(false);
        Select_bat[1].SetActive(false);
        Select_bat[2].SetActive(false);
        Select_bat[3].SetActive(false);
        Select_bat[4].SetActive(false);
        Select_bat[5].SetActive(false);
        Select_bat[6].SetActive(false);
    }

    public void Next_Button()
    {

        GameObject.Find("Stars").GetComponent<ParticleSystem>().Play();
        // Both counters advance together. Example with 5 flags and 3 bats, both starting at 0:
        // after three presses flagcounter is 3 while batcounter has wrapped to 0.
        flagcounter = flagcounter + 1;
        batcounter = batcounter + 1;
        if (flagcounter < Flags.Length)
        {
            MainFlag.GetComponent<SpriteRenderer>().sprite = Flags[flagcounter];
            PlayerPrefs.SetString(GameManager.Instance.Select_flag, Flags[flagcounter].name.ToString());
        }
        else
        {
            // Passing the last index wraps back to 0.
            flagcounter = 0;
            MainFlag.GetComponent<SpriteRenderer>().sprite = Flags[flagcounter];
            PlayerPrefs.SetString(GameManager.Instance.Select_flag, Flags[flagcounter].name.ToString());
        }
        if (batcounter < Bats.Length)
        {
            MainBat.GetComponent<SpriteRenderer>().sprite = Bats[batcounter];
            // Both bat branches store the flag name again, so the saved value only ever tracks the
            // flag choice.
            PlayerPrefs.SetString(GameManager.Instance.Select_flag, Flags[flagcounter].name.ToString());
        }
        else
        {
            batcounter = 0;
            MainBat.GetComponent<SpriteRenderer>().sprite = Bats[batcounter];
            PlayerPrefs.SetString(GameManager.Instance.Select_flag, Flags[flagcounter].name.ToString());
        }
    }

    public void Back_Button()
    {
        GameObject.Find("Stars").GetComponent<ParticleSystem>().Play();
        flagcounter = flagcounter - 1;
        batcounter = batcounter - 1;
        // Going below zero wraps to the last index. Example: from 0 with 5 flags, Back lands on 4.
        if (flagcounter >= 0)
        {
            MainFlag.GetComponent<SpriteRenderer>().sprite = Flags[flagcounter];
            PlayerPrefs.SetString(GameManager.Instance.Select_flag, Flags[flagcounter].name.ToString());
        }
        else
        {
            flagcounter = Flags.Length - 1;
            MainFlag.GetComponent<SpriteRenderer>().sprite = Flags[flagcounter];
            PlayerPrefs.SetString(GameManager.Instance.Select_flag, Flags[flagcounter].name.ToString());
        }
        if (batcounter >= 0)
        {
            MainBat.GetComponent<SpriteRenderer>().sprite = Bats[batcounter];
            PlayerPrefs.SetString(GameManager.Instance.Select_flag, Flags[flagcounter].name.ToString());
        }
        else
        {
            batcounter = Bats.Length - 1;
            MainBat.GetComponent<SpriteRenderer>().sprite = Bats[batcounter];
            PlayerPrefs.SetString(GameManager.Instance.Select_flag, Flags[flagcounter].name.ToString());
        }
    }




    public void Selection_Flag()
    {
        // Disabling MainPics' button blocks a repeated selection during the 3.5 s delay, while the
        // sprites named "1 (1)" and "2" are swapped.
        GameObject.Find("MainPics").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("1 (1)").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("2").GetComponent<SpriteRenderer>().enabled = true;
        scoreboard.SetActive(true);
        Invoke("Selection_Flag1", 3.5f);
    }

    void Selection_Flag1()
    {
        // This Find succeeds only because Selection_Flag activated the scoreboard before the
        // delay.
        GameObject.Find("Score-board").GetComponent<Animator>().enabled = true;
        DorbeVan.ShowInterstitial();
        SceneManager.LoadScene("Tree_Scene");
    }


}
