/*
 * Steps two bottles and two wood pieces through a fixed sequence of trigger entries, animating
 * them with iTween and coroutines. OnTriggerEnter picks a branch by the entering object's name.
 * Each bottle branch turns off the colliders that could interrupt it and starts a coroutine, and
 * that coroutine turns on only the colliders for the next step when it ends. count and counter1
 * select the round, which sets the x slot (3.14 or 3.47) and which cooldown flag is raised; Update
 * fills the matching Image while its flag is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class Last_collider : MonoBehaviour {
    /// <summary>
    /// Glue-bottle entries: 1 runs gilo_Move, 2 runs gilo_Move_g, and a later entry only stops the
    /// bottle's Animator.
    /// </summary>
    public int count;
    /// <summary>
    /// rubber-bottle entries, incremented before Rubber_Bottel_Move_1 starts because that coroutine
    /// branches on it.
    /// </summary>
    public int counter1;
    /// <summary>
    /// Pairs by round: cooldown after the first glue pass, cooldown1 after the first rubber pass,
    /// cooldown2 and cooldown3 after the second ones. No code here clears a flag.
    /// </summary>
    public Image cooldown;
    public bool coolingDown;
    public Image cooldown1;
    public bool coolingDown1;
    public Image cooldown2;
    public bool coolingDown2;
    public Image cooldown3;
    public bool coolingDown3;
    float fillAmount = 0.01f;
    /// <summary>
    /// Update adds 0.1 / waitTime per second, so 0.09 gives about 1.11 per second and an empty
    /// Image fills in about 0.9 s; fillAmount is clamped at 1.
    /// </summary>
    public float waitTime = 0.09f;
    public float waitTime1 = 0.09f;
    public float waitTime2 = 0.09f;
    public float waitTime3 = 0.09f;

    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

        if (coolingDown)
        {
            // At 60 fps each frame adds about 0.0185 (1.11 × 0.0167), independent of frame rate.
            cooldown.fillAmount += (0.1f / waitTime) * Time.deltaTime;
        }

        if (coolingDown1)
        {
            cooldown1.fillAmount += (0.1f / waitTime1) * Time.deltaTime;
        }

        if (coolingDown2)
        {
            cooldown2.fillAmount += (0.1f / waitTime2) * Time.deltaTime;
        }

        if (coolingDown3)
        {
            cooldown3.fillAmount += (0.1f / waitTime3) * Time.deltaTime;
        }
    }
    /// <summary>
    /// Names are matched exactly, including the " (1)" suffixes. Each named object must be active
    /// for GameObject.Find to return it, or the chained GetComponent throws.
    /// </summary>
    void OnTriggerEnter (Collider other)
    {
        Debug.Log("gilo");
        if (other.gameObject.name == "Glue-bottle")
        {
            GameObject.Find("Glue-bottle").GetComponent<Animator>().enabled = false;
            count = count + 1;

            // With all three colliders off, no entry can start a second sequence while this one
            // plays; gilo_Move turns Gilo_Collider and rubber-bottle back on.
            if (count == 1)
            {
                GameObject.Find("Gilo_Collider").GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("Glue-bottle").GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("rubber-bottle").GetComponent<BoxCollider>().enabled = false;

                // Tilts to 90 degrees on z over 0.9 s while moving over 1 s to the first-round
                // slot at local (3.14, -2.1).
                iTween.RotateTo(GameObject.Find("Glue-bottle"), iTween.Hash("z", 90f, "easetype", iTween.EaseType.linear, "time", 0.9f));
                iTween.MoveTo(GameObject.Find("Glue-bottle"), iTween.Hash("position", new Vector3(3.14f, -2.1f, 0f), "easetype", iTween.EaseType.linear, "Time", 1f, "islocal", true));

                StartCoroutine(gilo_Move());
            }

            else if (count == 2)
            {
                // Same as round one but at x 3.47, through gilo_Move_g, which raises coolingDown2.
                GameObject.Find("Gilo_Collider").GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("Glue-bottle").GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("rubber-bottle").GetComponent<BoxCollider>().enabled = false;

                iTween.RotateTo(GameObject.Find("Glue-bottle"), iTween.Hash("z", 90f, "easetype", iTween.EaseType.linear, "time", 0.9f));
                iTween.MoveTo(GameObject.Find("Glue-bottle"), iTween.Hash("position", new Vector3(3.47f, -2.1f, 0f), "easetype", iTween.EaseType.linear, "Time", 1f, "islocal", true));

                
                StartCoroutine(gilo_Move_g());
            }
        }

        // rubber-bottle's collider stays off until a glue coroutine ends, so this entry follows a
        // glue pass.
        if (other.gameObject.name == "rubber-bottle")
        {
            GameObject.Find("rubber-bottle").GetComponent<Animator>().enabled = false;
            
            counter1 = counter1 + 1;
            
            StartCoroutine(Rubber_Bottel_Move_1());
        }

        // Enabled by the first rubber pass: shows the placed wood-piece-2 in place of its copy,
        // hides Indicator 1 and reopens Glue-bottle's collider and Animator for round two.
        if (other.gameObject.name == "wood-piece-2 (1)")
        {
            GameObject.Find("Indicator 1").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("wood-piece-2").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("wood-piece-2 (1)").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("wood-piece-2 (1)").GetComponent<BoxCollider>().enabled = false;

            GameObject.Find("Gilo_Collider").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("rubber-bottle").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("Glue-bottle").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("Glue-bottle").GetComponent<Animator>().enabled = true;
        }

        // Final step: places Wood-piece-3, turns off Gilo_Collider and both bottles so nothing
        // else triggers, and springs Next-button to local (1.69, -2.5) over 0.5 s.
        if (other.gameObject.name == "Wood-piece-3 (1)")
        {
            GameObject.Find("Indicator 1 (1)").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("Wood-piece-3").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Wood-piece-3 (1)").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("Wood-piece-3 (1)").GetComponent<BoxCollider>().enabled = false;

            GameObject.Find("Gilo_Collider").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("rubber-bottle").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("Glue-bottle").GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(GameObject.Find("Next-button"), iTween.Hash("position", new Vector3(1.69f, -2.5f, 0f), "easetype", iTween.EaseType.spring, "Time", 0.5f, "islocal", true));

        }
    }

    /// <summary>
    /// Timeline from the trigger: at 0.5 s it repeats the move to (3.14, -2.1); at 2.5 s it raises
    /// coolingDown and lifts to y 1.93; at 4.5 s it lowers; at 6.5 s it turns upright and returns
    /// to (-0.78, -0.91).
    /// </summary>
    private IEnumerator gilo_Move()
    {
        
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(GameObject.Find("Glue-bottle"), iTween.Hash("position", new Vector3(3.14f, -2.1f, 0f), "easetype", iTween.EaseType.linear, "Time", 1f, "islocal", true));
        yield return new WaitForSeconds(2f);
        coolingDown = true;
        iTween.MoveTo(GameObject.Find("Glue-bottle"), iTween.Hash("position", new Vector3(3.14f, 1.93f, 0f), "easetype", iTween.EaseType.linear, "Time", 1f, "islocal", true));
        yield return new WaitForSeconds(2f);
        iTween.MoveTo(GameObject.Find("Glue-bottle"), iTween.Hash("position", new Vector3(3.14f, -2.1f, 0f), "easetype", iTween.EaseType.linear, "Time", 1f, "islocal", true));
        yield return new WaitForSeconds(2f);

        iTween.RotateTo(GameObject.Find("Glue-bottle"), iTween.Hash("z", 0f, "easetype", iTween.EaseType.linear, "time", 0.9f));
        iTween.MoveTo(GameObject.Find("Glue-bottle"), iTween.Hash("position", new Vector3(-0.78f, -0.911736f, 0f), "easetype", iTween.EaseType.linear, "Time", 1f, "islocal", true));


        // Hands over to rubber-bottle; Glue-bottle's collider stays off until wood-piece-2 (1) is
        // placed.
        GameObject.Find("Gilo_Collider").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("rubber-bottle").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("Glue-bottle").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("rubber-bottle").GetComponent<Animator>().enabled = true;
    }

    private IEnumerator gilo_Move_g()
    {

        yield return new WaitForSeconds(0.5f);
        // Same 0.5 s, 2 s, 2 s, 2 s timing as gilo_Move, but in the 3.47 slot.
        iTween.MoveTo(GameObject.Find("Glue-bottle"), iTween.Hash("position", new Vector3(3.47f, -2.1f, 0f), "easetype", iTween.EaseType.linear, "Time", 1f, "islocal", true));
        yield return new WaitForSeconds(2f);

        //cooling down for gilo bottle
        coolingDown2 = true;


        iTween.MoveTo(GameObject.Find("Glue-bottle"), iTween.Hash("position", new Vector3(3.47f, 1.93f, 0f), "easetype", iTween.EaseType.linear, "Time", 1f, "islocal", true));
        yield return new WaitForSeconds(2f);
        iTween.MoveTo(GameObject.Find("Glue-bottle"), iTween.Hash("position", new Vector3(3.47f, -2.1f, 0f), "easetype", iTween.EaseType.linear, "Time", 1f, "islocal", true));
        yield return new WaitForSeconds(2f);
        iTween.RotateTo(GameObject.Find("Glue-bottle"), iTween.Hash("z", 0f, "easetype", iTween.EaseType.linear, "time", 0.9f));
        iTween.MoveTo(GameObject.Find("Glue-bottle"), iTween.Hash("position", new Vector3(-0.78f, -0.911736f, 0f), "easetype", iTween.EaseType.linear, "Time", 1f, "islocal", true));


        // Reopens rubber-bottle for its second entry, where counter1 becomes 2.
        GameObject.Find("Gilo_Collider").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("rubber-bottle").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("Glue-bottle").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("rubber-bottle").GetComponent<Animator>().enabled = true;
    }

    /// <summary>
    /// The colliders are cleared and the move to (3.14, -2.1) starts before counter1 is read, so
    /// round two heads for x 3.14 and is sent to 3.47 after 0.5 s. For counter1 above 2 neither
    /// branch runs.
    /// </summary>
    private IEnumerator Rubber_Bottel_Move_1()
    {
        GameObject.Find("Gilo_Collider").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("Glue-bottle").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("rubber-bottle").GetComponent<BoxCollider>().enabled = false;

        iTween.RotateTo(GameObject.Find("rubber-bottle"), iTween.Hash("z", 90f, "easetype", iTween.EaseType.linear, "time", 0.9f));
        iTween.MoveTo(GameObject.Find("rubber-bottle"), iTween.Hash("position", new Vector3(3.14f, -2.1f, 0f), "easetype", iTween.EaseType.linear, "Time", 1f, "islocal", true));
        if(counter1 == 1)
        {

           

            yield return new WaitForSeconds(0.5f);
            iTween.MoveTo(GameObject.Find("rubber-bottle"), iTween.Hash("position", new Vector3(3.14f, -2.1f, 0f), "easetype", iTween.EaseType.linear, "Time", 1f, "islocal", true));
            yield return new WaitForSeconds(2f);

            // Raised 2.5 s into the pass, as in the glue coroutines.
            coolingDown1 = true;

            iTween.MoveTo(GameObject.Find("rubber-bottle"), iTween.Hash("position", new Vector3(3.14f, 1.93f, 0f), "easetype", iTween.EaseType.linear, "Time", 1f, "islocal", true));
            yield return new WaitForSeconds(2f);
            // At 4.5 s, with the bottle still raised, wood-piece-2 (1) and Gilo_Collider become
            // triggerable; rubber-bottle's own collider stays off.
            GameObject.Find("wood-piece-2 (1)").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("Gilo_Collider").GetComponent<BoxCollider>().enabled = true;
            iTween.MoveTo(GameObject.Find("rubber-bottle"), iTween.Hash("position", new Vector3(3.14f, -2.1f, 0f), "easetype", iTween.EaseType.linear, "Time", 1f, "islocal", true));
            yield return new WaitForSeconds(2f);
            iTween.RotateTo(GameObject.Find("rubber-bottle"), iTween.Hash("z", 0f, "easetype", iTween.EaseType.linear, "time", 0.9f));
            iTween.MoveTo(GameObject.Find("rubber-bottle"), iTween.Hash("position", new Vector3(-2.06f, -0.911736f, 0f), "easetype", iTween.EaseType.linear, "Time", 1f, "islocal", true));
            // Indicator 1 is hidden again by the wood-piece-2 (1) branch of OnTriggerEnter.
            GameObject.Find("Indicator 1").GetComponent<SpriteRenderer>().enabled = true;

        }

        if(counter1 == 2)
        {
            yield return new WaitForSeconds(0.5f);
            iTween.MoveTo(GameObject.Find("rubber-bottle"), iTween.Hash("position", new Vector3(3.47f, -2.1f, 0f), "easetype", iTween.EaseType.linear, "Time", 1f, "islocal", true));
            yield return new WaitForSeconds(2f);
            
            coolingDown3 = true;

           
            
            iTween.MoveTo(GameObject.Find("rubber-bottle"), iTween.Hash("position", new Vector3(3.47f, 1.93f, 0f), "easetype", iTween.EaseType.linear, "Time", 1f, "islocal", true));
            yield return new WaitForSeconds(2f);
            iTween.MoveTo(GameObject.Find("rubber-bottle"), iTween.Hash("position", new Vector3(3.47f, -2.1f, 0f), "easetype", iTween.EaseType.linear, "Time", 1f, "islocal", true));
            yield return new WaitForSeconds(2f);
            // Appears only at 6.5 s, once the bottle is back down; together with the collider
            // enabled below it lets the final branch fire.
            GameObject.Find("Wood-piece-3 (1)").GetComponent<SpriteRenderer>().enabled = true;
            iTween.RotateTo(GameObject.Find("rubber-bottle"), iTween.Hash("z", 0f, "easetype", iTween.EaseType.linear, "time", 0.9f));
            iTween.MoveTo(GameObject.Find("rubber-bottle"), iTween.Hash("position", new Vector3(-2.06f, -0.911736f, 0f), "easetype", iTween.EaseType.linear, "Time", 0.5f, "islocal", true));

            
            // Both bottle colliders stay off, so only Wood-piece-3 (1) can still end the sequence.
            GameObject.Find("Gilo_Collider").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("rubber-bottle").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("Glue-bottle").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("Wood-piece-3 (1)").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("Indicator 1 (1)").GetComponent<SpriteRenderer>().enabled = true;

        }







    }
}
