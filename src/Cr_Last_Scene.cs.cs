/*
 * Runs a closing screen's buttons. Each handler first calls DorbeVan.ShowUnityAd, then opens an
 * external store page or loads a scene by name. Start requests a top-left banner.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class Cr_Last_Scene : MonoBehaviour
{
    // Start is called before the first frame update

    void Start()
    {
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.TOP_LEFT);
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void rate_us_Button()
    {
        DorbeVan.ShowUnityAd();

        Application.OpenURL("https://play.google.com/store/apps/details?id=com.jalrevio.kids.games.cricket.factory.career");
    }

    public void Refresh_Button()
    {
        DorbeVan.ShowUnityAd();
        // Scene names must match scenes added to the build settings, or LoadScene fails at
        // runtime.
        SceneManager.LoadScene("selection_Scene");
       
    }

    public void Home_Button()
    {
        DorbeVan.ShowUnityAd();
        SceneManager.LoadScene("Main_Menu");
    }

}
