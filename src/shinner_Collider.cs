/*
 * Counts trigger entries on two named shiner colliders and, after four hits on one of them,
 * finishes that bat. It disables that collider, the glue rod and the shiner, stops the particles,
 * sets the bat's sprite colour to opaque white, and slides the bat and sticker machine into place.
 * It then re-enables the bUTTON button that Sticker__Manger disabled. The branch is chosen by this
 * GameObject's own name, so only objects named exactly "Bat_Shiner_Collider" or
 * "Bat_Shiner_Collider (1)" react.
 */
using UnityEngine;

public class shinner_Collider : MonoBehaviour
{
    /// <summary>
    /// counter belongs to the first collider name and counter1 to the second. Each instance
    /// increments only the one matching its own name.
    /// </summary>
    public int counter = 0;
    public int counter1 = 0;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Unity calls this only when a trigger collider is involved and one of the two objects has a
    /// Rigidbody.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (gameObject.transform.name == "Bat_Shiner_Collider")
        {
            GameObject.Find("part_thrd").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Shinner (1)").GetComponent<SpriteRenderer>().enabled = false;
            Debug.Log("new counter");
            Debug.Log("counter");
            counter = counter + 1;
            GameObject.Find("part_thrd").GetComponent<ParticleSystem>().Play();
            // This runs on the fourth entry and disables this collider, so no further entries
            // arrive unless it is re-enabled.
            if (counter >= 4)
            {
                GameObject.Find("Bat_Shiner_Collider").GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("Glue-wali-rod").GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("Glue-wali-rod").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("Shinner").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("part_thrd").GetComponent<ParticleSystem>().Stop();
                // Color(1,1,1,1) is white at full alpha, which draws the sprite with its own
                // colours and no tint.
                GameObject.Find("bat-for-shinner").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                iTween.MoveTo(GameObject.Find("bat-for-shinner"), iTween.Hash("position", new Vector3(2.15f, -1.43f, 0), "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
                iTween.MoveTo(GameObject.Find("Sticker-machine (1)"), iTween.Hash("position", new Vector3(2.2f, 2.3f, 0), "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
                GameObject.Find("bUTTON").GetComponent<tk2dButton>().enabled = true;
            }
        }

        if (gameObject.transform.name == "Bat_Shiner_Collider (1)")
        {
            GameObject.Find("part_thrd").GetComponent<ParticleSystem>().Play();
            Debug.Log("new counter");
            Debug.Log("counter");
            counter1 = counter1 + 1;
            GameObject.Find("part_thrd").GetComponent<ParticleSystem>().Play();
            if (counter1 >= 4)
            {
                GameObject.Find("Bat_Shiner_Collider (1)").GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("Glue-wali-rod").GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("Glue-wali-rod").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("Shinner").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("part_thrd").GetComponent<ParticleSystem>().Stop();
                GameObject.Find("bat-for-shinner (1)").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                iTween.MoveTo(GameObject.Find("bat-for-shinner (1)"), iTween.Hash("position", new Vector3(2.15f, -1.43f, 0), "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
                iTween.MoveTo(GameObject.Find("Sticker-machine (1)"), iTween.Hash("position", new Vector3(2.2f, 2.3f, 0), "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
                // Re-enabling bUTTON lets Sticker__Manger.stickers accept its next press.
                GameObject.Find("bUTTON").GetComponent<tk2dButton>().enabled = true;

            }
        }

    }
}
