/*
 * Drives a tree-cutting and truck-loading sequence from trigger contacts, telling the touched
 * object apart by its name. Four cutting stages count contacts. On the fourth contact a stage
 * stops its particles and drill sound, tweens the cut piece away with iTween, moves the indicator
 * on and switches colliders. The last cut starts truckmoveon_, which arms the first loading
 * target. Loading wood-piece schedules waitruck, which arms wood-piece1, and loading that runs
 * truckmoveon_end. Scene objects are looked up by name on each use.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class collider_Cricket : MonoBehaviour
{

    /// <summary>
    /// Contact counters for the four cutting stages, in order: halftreecollider, fulltreecollider,
    /// halftreecollider (1), fulltreecollider (1). They start at 0 and are never reset, so the
    /// &gt;= 4 checks fire on the fourth contact.
    /// </summary>
    int treecount;
    int treecount1;
    int treecount2;
    int treecount3;

    /// <summary>
    /// Assigned in the Inspector and deactivated by truckmoveon_ once the last cut is done; an
    /// unassigned reference throws there.
    /// </summary>
    public GameObject saw_machine;
    void Start()
    {

    }


    void Update()
    {

    }
    /// <summary>
    /// Each branch compares the other object's name, so renaming a scene object silently disables
    /// its branch. GameObject.Find returns null for inactive or missing objects, and the
    /// GetComponent call after it then throws.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "halftreecollider")
        {
            treecount++;
            // Particles and drill sound play on every contact, so each of the four hits gives
            // feedback; the completion block below stops them.
            GameObject.Find("woodParticle").GetComponent<ParticleSystem>().Play();
            GameObject.Find("drill_machine").GetComponent<AudioSource>().Play();

            // Contacts 1 to 3 only play effects, and contact 4 enters here. Turning off
            // halftreecollider's BoxCollider stops further trigger entries from it, and turning on
            // fulltreecollider makes the second stage reachable.
            if (treecount >= 4)
            {
                Debug.Log("11");
                iTween.RotateTo(GameObject.Find("Leaves"), iTween.Hash("z", 90f, "easetype", iTween.EaseType.linear, "time", .9f));
                // With islocal true the target is a position relative to the parent of Leaves, so
                // moving Leaves elsewhere in the hierarchy changes where it lands.
                iTween.MoveTo(GameObject.Find("Leaves"), iTween.Hash("position", new Vector3(-6.3f, -1.16f, 0), "easetype", iTween.EaseType.linear, "Time", 1f, "islocal", true));

                GameObject.Find("woodParticle").GetComponent<ParticleSystem>().Stop();
                GameObject.Find("drill_machine").GetComponent<AudioSource>().Stop();


                GameObject.Find("Indicator (1)").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("Indicator").GetComponent<SpriteRenderer>().enabled = false;

                GameObject.Find("Leaves").GetComponent<SpriteRenderer>().sortingOrder = 14;

                GameObject.Find("halftreecollider").GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("fulltreecollider").GetComponent<BoxCollider>().enabled = true;
            }

        }

        if (other.gameObject.name == "fulltreecollider")
        {
            treecount1++;
            GameObject.Find("woodParticle (1)").GetComponent<ParticleSystem>().Play();
            GameObject.Find("drill_machine").GetComponent<AudioSource>().Play();
            if (treecount1 >= 4)
            {
                Debug.Log("11");
                iTween.RotateTo(GameObject.Find("wood-piece"), iTween.Hash("z", 90f, "easetype", iTween.EaseType.linear, "time", .9f));
                iTween.MoveTo(GameObject.Find("wood-piece"), iTween.Hash("position", new Vector3(-5.94f, -2.39f, 0), "easetype", iTween.EaseType.linear, "Time", 1f, "islocal", true));
                GameObject.Find("wood-piece").GetComponent<SpriteRenderer>().sortingOrder = 15;

                GameObject.Find("woodParticle (1)").GetComponent<ParticleSystem>().Stop();
                GameObject.Find("drill_machine").GetComponent<AudioSource>().Stop();

                GameObject.Find("Indicator (1)").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("Indicator (2)").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("halftreecollider").GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("fulltreecollider").GetComponent<BoxCollider>().enabled = false;

                // The second stage ends with both first-tree colliders off; BackGround then slides
                // tree_Manger to x = -5.03 after two seconds.
                StartCoroutine(BackGround());

            }
        }

        // Unlike the other stages, this one also plays the Stars (1) particles on each contact.
        if (other.gameObject.name == "halftreecollider (1)")
        {
            Debug.Log("1new");
            GameObject.Find("Stars (1)").GetComponent<ParticleSystem>().Play();
            GameObject.Find("drill_machine").GetComponent<AudioSource>().Play();
            treecount2++;
            GameObject.Find("woodParticle (2)").GetComponent<ParticleSystem>().Play();
            if (treecount2 >= 4)
            {
                GameObject.Find("Indicator (2)").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("Indicator (3)").GetComponent<SpriteRenderer>().enabled = true;
                iTween.RotateTo(GameObject.Find("Leaves1"), iTween.Hash("z", 90f, "easetype", iTween.EaseType.linear, "time", .9f));
                iTween.MoveTo(GameObject.Find("Leaves1"), iTween.Hash("position", new Vector3(-2.19f, .9f, 0), "easetype", iTween.EaseType.linear, "Time", 1f, "islocal", true));

                GameObject.Find("woodParticle (2)").GetComponent<ParticleSystem>().Stop();
                GameObject.Find("drill_machine").GetComponent<AudioSource>().Stop();
                GameObject.Find("Leaves1").GetComponent<SpriteRenderer>().sortingOrder = 15;

                GameObject.Find("halftreecollider (1)").GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("fulltreecollider (1)").GetComponent<BoxCollider>().enabled = true;
            }

        }

        if (other.gameObject.name == "fulltreecollider (1)")
        {
            treecount3++;
            GameObject.Find("woodParticle (3)").GetComponent<ParticleSystem>().Play();
            GameObject.Find("drill_machine").GetComponent<AudioSource>().Play();
            if (treecount3 >= 4)
            {
                Debug.Log("11");
                GameObject.Find("Indicator (3)").GetComponent<SpriteRenderer>().enabled = false;
                iTween.RotateTo(GameObject.Find("wood-piece1"), iTween.Hash("z", 90f, "easetype", iTween.EaseType.linear, "time", .9f));
                iTween.MoveTo(GameObject.Find("wood-piece1"), iTween.Hash("position", new Vector3(-1.94f, -.04f, 0), "easetype", iTween.EaseType.linear, "Time", 1f, "islocal", true));
                GameObject.Find("wood-piece1").GetComponent<SpriteRenderer>().sortingOrder = 15;

                GameObject.Find("woodParticle (3)").GetComponent<ParticleSystem>().Stop();
                GameObject.Find("drill_machine").GetComponent<AudioSource>().Stop();
                GameObject.Find("halftreecollider (1)").GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("fulltreecollider (1)").GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("tractor").GetComponent<AudioSource>().Play();
                // Slides tree_Manger to x = 4.62 while the tractor sound plays; truckmoveon_ then
                // brings the truck in and arms the first loading target.
                iTween.MoveTo(GameObject.Find("tree_Manger"), iTween.Hash("position", new Vector3(4.62f, 0, 0), "easetype", iTween.EaseType.linear, "Time", 1f, "islocal", true));
                StartCoroutine(truckmoveon_());
            }
        }

        // First loading step, reachable only after truckmoveon_ enables wood-piece's collider.
        // Both colliders are turned off first so the piece loads once.
        if (other.gameObject.name == "wood-piece")
        {
            Debug.Log("trucklooadwood");


            GameObject.Find("truckwood").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("wood-piece").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("IndicatorN").GetComponent<SpriteRenderer>().enabled = false;

            iTween.MoveTo(GameObject.Find("wood-piece"), iTween.Hash("position", new Vector3(-1.43f, -.11f, 0), "easetype", iTween.EaseType.linear, "Time", 1f, "islocal", true));
            GameObject.Find("wood-piece").GetComponent<SpriteRenderer>().sortingOrder = 25;
            // Parenting to Truck-Upper makes the piece travel with the truck when truckmoveon_end
            // moves Truck-Upper later.
            GameObject.Find("wood-piece").transform.parent = GameObject.Find("Truck-Upper").transform;
            // Invoke looks the method up by its string name, so renaming waitruck breaks this call
            // without a compile error.
            Invoke("waitruck", 2f);

        }


        // Second loading step, armed by waitruck; it ends the sequence through truckmoveon_end.
        if (other.gameObject.name == "wood-piece1")
        {
            Debug.Log("trucklooadwood");



            GameObject.Find("truckwood (1)").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("wood-piece1").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("IndicatorN (1)").GetComponent<SpriteRenderer>().enabled = false;
            iTween.MoveTo(GameObject.Find("wood-piece1"), iTween.Hash("position", new Vector3(-2.43f, -.11f, 0), "easetype", iTween.EaseType.linear, "Time", 1f, "islocal", true));
            GameObject.Find("wood-piece1").GetComponent<SpriteRenderer>().sortingOrder = 25;
            GameObject.Find("wood-piece1").transform.parent = GameObject.Find("Truck-Upper").transform;
            StartCoroutine(truckmoveon_end());



        }

    }

    /// <summary>
    /// Runs two seconds after the first piece is loaded. It moves tree_Manger back to x = -5.03 and
    /// arms wood-piece1, truckwood (1) and their indicator for the second load.
    /// </summary>
    void waitruck()
    {
        iTween.MoveTo(GameObject.Find("tree_Manger"), iTween.Hash("position", new Vector3(-5.03f, -0, 0), "easetype", iTween.EaseType.linear, "Time", 1f, "islocal", true));
        GameObject.Find("wood-piece1").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("truckwood (1)").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("IndicatorN (1)").GetComponent<SpriteRenderer>().enabled = true;
    }

    /// <summary>
    /// After two seconds, drives Truck-Upper, with both loaded pieces parented to it, to x = 12.2
    /// and springs Next-button into view.
    /// </summary>
    IEnumerator truckmoveon_end()
    {
        yield return new WaitForSeconds(2f);
        iTween.MoveTo(GameObject.Find("Truck-Upper"), iTween.Hash("position", new Vector3((12.2f), -1.03f, 0), "easetype", iTween.EaseType.linear, "Time", 1f, "islocal", true));
        GameObject.Find("Stars (1)").GetComponent<ParticleSystem>().Play();
        iTween.MoveTo(GameObject.Find("Next-button"), iTween.Hash("position", new Vector3(2.7f, -2f, 0), "easetype", iTween.EaseType.spring, "Time", 1f, "islocal", true));
    }



    /// <summary>
    /// Waits two seconds, longer than the one-second piece tweens started alongside it, then moves
    /// tree_Manger.
    /// </summary>
    IEnumerator BackGround()
    {
        yield return new WaitForSeconds(2f);
        iTween.MoveTo(GameObject.Find("tree_Manger"), iTween.Hash("position", new Vector3(-5.03f, -0, 0), "easetype", iTween.EaseType.linear, "Time", 1f, "islocal", true));
    }

    /// <summary>
    /// Everything before the yield runs in the same frame StartCoroutine is called. The two-second
    /// truck tween starts, the wheel Animators are switched off, and the wood-piece and truckwood
    /// colliders are enabled so the first loading contact can happen.
    /// </summary>
    IEnumerator truckmoveon_()
    {
        saw_machine.SetActive(false);
        iTween.MoveTo(GameObject.Find("Truck-Upper"), iTween.Hash("position", new Vector3((3.9f), (-1.5555f), 0), "easetype", iTween.EaseType.linear, "Time", 2f, "islocal", true));
        Debug.Log("truckMving");
        GameObject.Find("Wheel-1").GetComponent<Animator>().enabled = false;
        GameObject.Find("wheel-2").GetComponent<Animator>().enabled = false;
        GameObject.Find("wheel-3").GetComponent<Animator>().enabled = false;
        GameObject.Find("IndicatorN").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("tractor").GetComponent<AudioSource>().Stop();
        GameObject.Find("truckwood").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("wood-piece").GetComponent<BoxCollider>().enabled = true;
        yield return new WaitForSeconds(2f);
    }

}
