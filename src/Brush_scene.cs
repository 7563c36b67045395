/*
 * Runs a three-press board sequence from one button, "Circle (3)", whose presses increment counter
 * and pick a branch in Button_Move. Presses one and two each start effects and slide a board in.
 * They then chain Invoke calls, move then move1 or moves then moves1, that push the board further,
 * send it out, stop the effects and re-enable the button. The third press stops all effects and
 * animators and brings in Next-button, whose handler shows the scoreboard and loads the next scene
 * after a delay.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class Brush_scene : MonoBehaviour
{
	/// <summary>
	/// Press count for "Circle (3)"; values above 3 match no branch.
	/// </summary>
	public int counter;
	/// <summary>
	/// Assigned as a field and activated by next_Button.
	/// </summary>
	public GameObject scoreboard;

	// Start is called before the first frame update
	void Start()
	{
		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BOTTOM_LEFT);


	}

	// Update is called once per frame
	void Update()
	{

	}
	public void Button_Move()
	{
		counter = counter + 1;
		// Timeline of the first press, in seconds: the board reaches x -1.89 at t=3. Then move
		// starts a 3-second tween to -3.84 that ends at t=6. At t=8, move1 sends the board toward
		// 3.89 and re-enables the button.
		if (counter == 1)
		{
			// Objects are found by exact name with GameObject.Find on each call, so a renamed or
			// inactive object makes the chained call throw.
			GameObject.Find("Circle (3)").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("woodParticle").GetComponent<ParticleSystem>().Play();
			GameObject.Find("drill_machine").GetComponent<AudioSource>().Play();
			
			GameObject.Find("Brush-1").GetComponent<Animator>().enabled = true;
			GameObject.Find("Indicator").GetComponent<SpriteRenderer>().enabled = false;
			
			// The Circle and Sui animators are started only here. move1 and moves1 leave them
			// running, so they stay on through the second press until the third press turns them
			// off.
			GameObject.Find("Circle").GetComponent<Animator>().enabled = true;
			GameObject.Find("Circle (1)").GetComponent<Animator>().enabled = true;
			GameObject.Find("Circle (2)").GetComponent<Animator>().enabled = true;
			GameObject.Find("Circle (3)").GetComponent<Animator>().enabled = true;
			
			GameObject.Find("Sui").GetComponent<Animator>().enabled = true;
			GameObject.Find("Sui1").GetComponent<Animator>().enabled = true;
			GameObject.Find("Brush-1").GetComponent<Animator>().enabled = true;
			iTween.MoveTo(GameObject.Find("Wood-board"), iTween.Hash("position", new Vector3(-1.89f, -1.53f, 0), "easetype", iTween.EaseType.linear, "Time", 3f, "islocal", true));
			this.Invoke("move", 3f);
		}
		// Repeats the first press for "Wood-board (1)" through the moves/moves1 chain, without
		// touching the Circle or Sui animators.
		if (counter == 2)
		{
			GameObject.Find("Circle (3)").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("woodParticle").GetComponent<ParticleSystem>().Play();
			GameObject.Find("drill_machine").GetComponent<AudioSource>().Play();
			GameObject.Find("Brush-1").GetComponent<Animator>().enabled = true;
			GameObject.Find("Indicator").GetComponent<SpriteRenderer>().enabled = false;
			iTween.MoveTo(GameObject.Find("Wood-board (1)"), iTween.Hash("position", new Vector3(-1.89f, -1.53f, 0), "easetype", iTween.EaseType.linear, "Time", 3f, "islocal", true));
			this.Invoke("moves", 3f);
		}
		// The third press leaves the button disabled, so Next-button, sprung to (3.45, 0.37), is
		// the only way on.
		if (counter == 3)
		{
			GameObject.Find("Circle (3)").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("Circle (3)").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("woodParticle").GetComponent<ParticleSystem>().Stop();
			GameObject.Find("drill_machine").GetComponent<AudioSource>().Stop();
			GameObject.Find("Indicator").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("Circle").GetComponent<Animator>().enabled = false;
			GameObject.Find("Circle (1)").GetComponent<Animator>().enabled = false;
			GameObject.Find("Circle (2)").GetComponent<Animator>().enabled = false;
			GameObject.Find("Circle (3)").GetComponent<Animator>().enabled = false;
			GameObject.Find("Sui").GetComponent<Animator>().enabled = false;
			GameObject.Find("Sui1").GetComponent<Animator>().enabled = false;
			GameObject.Find("Brush-1").GetComponent<Animator>().enabled = false;
			GameObject.Find("Brush-1").GetComponent<Animator>().enabled = false;
			iTween.MoveTo(GameObject.Find("Next-button"), iTween.Hash("position", new Vector3(3.45f, 0.37f, 0), "easetype", iTween.EaseType.spring, "Time", 1f, "islocal", true));


		}

	}
	/// <summary>
	/// Invoke times from this call, so the 5-second delay to move1 includes this 3-second tween and
	/// leaves a 2-second pause at x -3.84.
	/// </summary>
	void move()
	{
		iTween.MoveTo(GameObject.Find("Wood-board"), iTween.Hash("position", new Vector3(-3.84f, -1.53f, 0), "easetype", iTween.EaseType.linear, "Time", 3f, "islocal", true));
		this.Invoke("move1", 5f);
	}
	void moves()
	{
		iTween.MoveTo(GameObject.Find("Wood-board (1)"), iTween.Hash("position", new Vector3(-3.84f, -1.53f, 0), "easetype", iTween.EaseType.linear, "Time", 3f, "islocal", true));
		this.Invoke("moves1", 5f);
	}
	/// <summary>
	/// Ends the first press. The board heads to x 3.89, the particles, sound and Brush-1 animator
	/// stop, and re-enabling "Circle (3)" allows the second press. moves1 does the same for
	/// "Wood-board (1)".
	/// </summary>
	void move1()
	{
		iTween.MoveTo(GameObject.Find("Wood-board"), iTween.Hash("position", new Vector3(3.89f, -1.53f, 0), "easetype", iTween.EaseType.linear, "Time", 3f, "islocal", true));
		GameObject.Find("woodParticle").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("drill_machine").GetComponent<AudioSource>().Stop();
		GameObject.Find("Brush-1").GetComponent<Animator>().enabled = false;
		GameObject.Find("Circle (3)").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("Indicator").GetComponent<SpriteRenderer>().enabled = true;
	}
	void moves1()
	{
		iTween.MoveTo(GameObject.Find("Wood-board (1)"), iTween.Hash("position", new Vector3(3.89f, -1.53f, 0), "easetype", iTween.EaseType.linear, "Time", 3f, "islocal", true));
		GameObject.Find("woodParticle").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("drill_machine").GetComponent<AudioSource>().Stop();
		GameObject.Find("Brush-1").GetComponent<Animator>().enabled = false;
		GameObject.Find("Circle (3)").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("Indicator").GetComponent<SpriteRenderer>().enabled = true;

	}

	public void next_Button()
	{
		// Disabled first so repeated presses cannot schedule waitfortime twice.
		GameObject.Find("Next-button").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("1").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("5").GetComponent<SpriteRenderer>().enabled = true;
		scoreboard.SetActive(true);
		Invoke("waitfortime", 3.5f);


	}
	/// <summary>
	/// Invoke finds this private method by name. It enables the Score-board animator, calls
	/// DorbeVan.ShowInterstitial and loads "5Making_scene".
	/// </summary>
	void waitfortime()
	{
		GameObject.Find("Score-board").GetComponent<Animator>().enabled = true;
		DorbeVan.ShowInterstitial();
		SceneManager.LoadScene("5Making_scene");
	}


}
