/*
 * Calls for a top-right banner on start. On next_button it disables the button, swaps the "1 (1)"
 * and "3" sprites and activates the scoreboard. 3.5 s later it enables the scoreboard's Animator
 * and loads 3Machine_Scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Working_Manger : MonoBehaviour
{
    int counter;
    public GameObject scoreboard;
    // Start is called before the first frame update
    void Start()
    {
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.TOP_RIGHT);
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void next_button()
    {
        GameObject.Find("Next-button").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("1 (1)").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("3").GetComponent<SpriteRenderer>().enabled = true;
        scoreboard.SetActive(true);
        // Invoke looks up waitfortime by its string name, so renaming the method without changing
        // this string means the scene is never loaded.
        Invoke("waitfortime", 3.5f);
    }

    void waitfortime()
    {
        GameObject.Find("Score-board").GetComponent<Animator>().enabled = true;
        DorbeVan.ShowInterstitial();
        SceneManager.LoadScene("3Machine_Scene");
    }

    void moregames()
    {
        Application.OpenURL("");
    }
    void rateus()
    {
        Application.OpenURL("");
    }
}
