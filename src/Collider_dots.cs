using UnityEngine;

public class Collider_dots : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Any trigger entering is logged, but only objects tagged dots are revealed.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        Debug.Log("dots");
        if (other.gameObject.tag == "dots")
        {
            other.GetComponent<SpriteRenderer>().enabled = true;
            // Disabling the dot's collider makes each dot light up once and stop reacting to later
            // touches.
            other.GetComponent<BoxCollider>().enabled = false;
        }
    }
}
