/*
 * Drives a three-step assembly that runs twice, first on "5s" and then on "5s (1)". The steps are
 * a glue press, a handle press and a hammer press. Each step has a public handler that bumps its
 * own counter and starts a coroutine, and the coroutine branches on that counter. Each handler
 * disables its tk2dButton, and the matching coroutine enables the next step's button only at its
 * end, so the three counters advance together. After the second hammer step, Next-button slides
 * in, and Next_Button shows the scoreboard before loading another scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BatManger : MonoBehaviour
{
	/// <summary>
	/// Number of glue presses. A value of 1 selects the first-round branch of bat_Move and 2 the
	/// second; any higher value matches neither branch, so the coroutine ends without enabling
	/// anything.
	/// </summary>
	public int counter;
	/// <summary>
	/// Handle press count read by Handle_Button_c, where 1 and 2 have the same meaning as in
	/// counter.
	/// </summary>
	public int counter1;
	/// <summary>
	/// Hammer press count read by Hammer_Buton_c; the value 2 finishes the second round by bringing
	/// in Next-button.
	/// </summary>
	public int counter2;
	/// <summary>
	/// Held as a field rather than looked up with GameObject.Find, which only finds active objects;
	/// Next_Button calls SetActive(true) on it.
	/// </summary>
	public GameObject scoreboard;
	// Start is called before the first frame update
	void Start()
	{
		// Calls DorbeVan.ShowAddBanner with BOTTOM_LEFT when the scene starts, as
		// Brush_scene.Start also does.
		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BOTTOM_LEFT);
		// Slides both pieces into their starting local positions over one second with linear
		// easing. "Glue-wali-rod" lands at y 1.53, the same height the second round of bat_Move
		// brings it back to.
		iTween.MoveTo(GameObject.Find("5s"), iTween.Hash("position", new Vector3(-2.79f, -1.45f, 0), "easetype", iTween.EaseType.linear, "Time", 1f, "islocal", true));
		iTween.MoveTo(GameObject.Find("Glue-wali-rod"), iTween.Hash("position", new Vector3(-1.3f, 1.53f, 0), "easetype", iTween.EaseType.linear, "Time", 1f, "islocal", true));
		// Button "1" turns on only after the one-second intro tweens. Invoke takes the method name
		// as a string, so renaming _st breaks this call without a compile error.
		this.Invoke("_st", 1);

	}

	// Update is called once per frame
	void Update()
	{

	}
	/// <summary>
	/// Unlocks the first glue press. Every lookup in this class uses GameObject.Find by exact name,
	/// which returns null for a missing or inactive object, and the chained GetComponent then
	/// throws.
	/// </summary>
	void _st()
	{
		GameObject.Find("1").GetComponent<tk2dButton>().enabled = true;

	}
	public void Gilo_bottle_button()
	{
		counter = counter + 1;
		// Turning off the button and its animator here keeps a second press from being counted
		// while the coroutine runs.
		GameObject.Find("1").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("1").GetComponent<Animator>().enabled = false;
		StartCoroutine(bat_Move());

	}
	IEnumerator bat_Move()
	{
		if (counter == 1)
		{

			GameObject.Find("Glue-bottle").GetComponent<Animator>().enabled = true;
			GameObject.Find("Glue-dot").GetComponent<SpriteRenderer>().enabled = true;
			yield return new WaitForSeconds(1f);
			GameObject.Find("Glue-bottle").GetComponent<Animator>().enabled = false;
			// Lifts the rod ten units above its rest height while "5s" slides from x -2.79 to
			// -0.59, ready for the handle step.
			iTween.MoveTo(GameObject.Find("Glue-wali-rod"), iTween.Hash("position", new Vector3(-1.3f, 11.53f, 0), "easetype", iTween.EaseType.linear, "Time", 1f, "islocal", true));
			iTween.MoveTo(GameObject.Find("5s"), iTween.Hash("position", new Vector3(-0.59f, -1.45f, 0), "easetype", iTween.EaseType.linear, "Time", 1f, "islocal", true));
			yield return new WaitForSeconds(2f);
			// The two-second wait covers the one-second tweens above before the handle button
			// becomes pressable; in this round its animator is turned back on too.
			GameObject.Find("1 (1)").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("1 (1)").GetComponent<Animator>().enabled = true;
		}
		// Second round on "5s (1)": the rod must first come back down from y 11.53, so this branch
		// waits two seconds before the glue animation starts.
		if (counter == 2)
		{
			iTween.MoveTo(GameObject.Find("Glue-wali-rod"), iTween.Hash("position", new Vector3(-1.3f, 1.53f, 0), "easetype", iTween.EaseType.linear, "Time", 1f, "islocal", true));
			yield return new WaitForSeconds(2f);
			GameObject.Find("Glue-bottle").GetComponent<Animator>().enabled = true;
			GameObject.Find("Glue-dot (1)").GetComponent<SpriteRenderer>().enabled = true;
			yield return new WaitForSeconds(2f);
			GameObject.Find("Glue-bottle").GetComponent<Animator>().enabled = false;
			yield return new WaitForSeconds(1f);
			iTween.MoveTo(GameObject.Find("Glue-wali-rod"), iTween.Hash("position", new Vector3(-1.3f, 11.53f, 0), "easetype", iTween.EaseType.linear, "Time", 1f, "islocal", true));
			iTween.MoveTo(GameObject.Find("5s (1)"), iTween.Hash("position", new Vector3(-0.59f, -1.45f, 0), "easetype", iTween.EaseType.linear, "Time", 1f, "islocal", true));
			yield return new WaitForSeconds(2f);
			// Only the button is enabled here; the animator that Handle_Button turned off stays
			// off.
			GameObject.Find("1 (1)").GetComponent<tk2dButton>().enabled = true;
		}

	}
	public void Handle_Button()
	{
		GameObject.Find("1 (1)").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("1 (1)").GetComponent<Animator>().enabled = false;
		counter1 = counter1 + 1;
		StartCoroutine(Handle_Button_c());
	}
	IEnumerator Handle_Button_c()
	{
		if (counter1 == 1)
		{
			iTween.MoveTo(GameObject.Find("Handle"), iTween.Hash("position", new Vector3(1.43f, 1.29f, 0), "easetype", iTween.EaseType.linear, "Time", 1f, "islocal", true));
			yield return new WaitForSeconds(1f);
			// Repeats the tween to the same target, so Handle stays at (1.43, 1.29).
			iTween.MoveTo(GameObject.Find("Handle"), iTween.Hash("position", new Vector3(1.43f, 1.29f, 0), "easetype", iTween.EaseType.linear, "Time", 1f, "islocal", true));
			// Reparenting keeps Bat-Handle's world position. The islocal tween that follows is
			// then measured in the space of "5s", so the handle ends at (3.65, 0.02) relative to
			// "5s" and moves with it in later tweens.
			GameObject.Find("Bat-Handle").GetComponent<SpriteRenderer>().transform.parent = GameObject.Find("5s").GetComponent<SpriteRenderer>().transform;
			iTween.MoveTo(GameObject.Find("Bat-Handle"), iTween.Hash("position", new Vector3(3.65f, 0.02f, 0), "easetype", iTween.EaseType.linear, "Time", 1f, "islocal", true));
			GameObject.Find("Glue-dot").GetComponent<SpriteRenderer>().enabled = false;
			yield return new WaitForSeconds(1f);
			iTween.MoveTo(GameObject.Find("Handle"), iTween.Hash("position", new Vector3(1.43f, 11.29f, 0), "easetype", iTween.EaseType.linear, "Time", 1f, "islocal", true));
			// Moves "5s" from x -0.59 to -0.6, a 0.01 shift, while Handle lifts back up to y
			// 11.29.
			iTween.MoveTo(GameObject.Find("5s"), iTween.Hash("position", new Vector3(-0.6f, -1.45f, 0), "easetype", iTween.EaseType.linear, "Time", 1f, "islocal", true));
			yield return new WaitForSeconds(1f);
			GameObject.Find("1 (2)").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("1 (2)").GetComponent<Animator>().enabled = true;
		}
		if (counter1 == 2)
		{
			// The second handle starts hidden, so it is shown before being attached to "5s (1)".
			GameObject.Find("Bat-Handle (1)").GetComponent<SpriteRenderer>().enabled = true;
			iTween.MoveTo(GameObject.Find("Handle"), iTween.Hash("position", new Vector3(1.43f, 1.29f, 0), "easetype", iTween.EaseType.linear, "Time", 1f, "islocal", true));
			yield return new WaitForSeconds(1f);
			GameObject.Find("Bat-Handle (1)").GetComponent<SpriteRenderer>().transform.parent = GameObject.Find("5s (1)").GetComponent<SpriteRenderer>().transform;
			iTween.MoveTo(GameObject.Find("Bat-Handle (1)"), iTween.Hash("position", new Vector3(3.65f, 0.02f, 0), "easetype", iTween.EaseType.linear, "Time", 1f, "islocal", true));
			GameObject.Find("Glue-dot (1)").GetComponent<SpriteRenderer>().enabled = false;
			yield return new WaitForSeconds(1f);
			iTween.MoveTo(GameObject.Find("Handle"), iTween.Hash("position", new Vector3(1.43f, 11.29f, 0), "easetype", iTween.EaseType.linear, "Time", 1f, "islocal", true));
			// In the second round "5s (1)" stays where it is, and only the hammer button is
			// enabled, not its animator.
			GameObject.Find("1 (2)").GetComponent<tk2dButton>().enabled = true;
		}
	}
	public void Hammer_Buton()
	{
		GameObject.Find("1 (2)").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("1 (2)").GetComponent<Animator>().enabled = false;
		counter2 = counter2 + 1;
		StartCoroutine(Hammer_Buton_c());
	}
	IEnumerator Hammer_Buton_c()
	{
		// First round: the hammer sprite shows for two seconds, then "5s" leaves to x 10.59. After
		// that, "5s (1)" takes the starting spot at x -2.79, and button "1" reopens for round two
		// with its animator still off.
		if (counter2 == 1)
		{
			GameObject.Find("hammer").GetComponent<SpriteRenderer>().enabled = true;
			yield return new WaitForSeconds(2f);
			GameObject.Find("hammer").GetComponent<SpriteRenderer>().enabled = false;
			yield return new WaitForSeconds(2f);
			iTween.MoveTo(GameObject.Find("5s"), iTween.Hash("position", new Vector3(10.59f, -1.45f, 0), "easetype", iTween.EaseType.linear, "Time", 1f, "islocal", true));
			yield return new WaitForSeconds(2f);
			iTween.MoveTo(GameObject.Find("5s (1)"), iTween.Hash("position", new Vector3(-2.79f, -1.45f, 0), "easetype", iTween.EaseType.linear, "Time", 1f, "islocal", true));
			GameObject.Find("1").GetComponent<tk2dButton>().enabled = true;


		}
		if (counter2 == 2)
		{
			GameObject.Find("hammer").GetComponent<SpriteRenderer>().enabled = true;
			yield return new WaitForSeconds(2f);
			GameObject.Find("hammer").GetComponent<SpriteRenderer>().enabled = false;
			yield return new WaitForSeconds(2f);
			iTween.MoveTo(GameObject.Find("5s (1)"), iTween.Hash("position", new Vector3(10.59f, -1.45f, 0), "easetype", iTween.EaseType.linear, "Time", 1f, "islocal", true));
			yield return new WaitForSeconds(2f);
			// Spring easing overshoots before it settles; this tween is the only place in the
			// class that moves Next-button into view.
			iTween.MoveTo(GameObject.Find("Next-button"), iTween.Hash("position", new Vector3(3.56f, 0.61f, 0), "easetype", iTween.EaseType.spring, "Time", 1f, "islocal", true));
		}
	}
	public void Next_Button()
	{
		// Disabling the button first keeps repeated presses from scheduling waitfortime more than
		// once.
		GameObject.Find("Next-button").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("1").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("5").GetComponent<SpriteRenderer>().enabled = true;
		scoreboard.SetActive(true);
		// The 3.5-second delay keeps the scoreboard on screen before the scene changes.
		Invoke("waitfortime", 3.5f);


	}
	public void waitfortime()
	{
		// Enables the Score-board animator, calls DorbeVan.ShowInterstitial, then loads "8_Pack"
		// by name. LoadScene needs that scene in the build's scene list.
		GameObject.Find("Score-board").GetComponent<Animator>().enabled = true;
		DorbeVan.ShowInterstitial();
		UnityEngine.SceneManagement.SceneManager.LoadScene("8_Pack");
	}
}
