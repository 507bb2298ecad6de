/*
 * Runs one scene as a timed sequence: a tray is chosen on a canvas, the jug tilts over five ice
 * shapes in turn, the tray goes into the freezer, and a bar advances until the ice sprites are
 * swapped. Each stage is a coroutine started by name from Choose_Tray, JugMove or Freezer_Call,
 * while Update ends the freezing stage itself. State shared with other scenes lives on
 * GameManager.Instance. tray_num builds every sprite name, canvasbol decides whether the canvas
 * may reopen after a pause, and barCheck drives the per-frame bar. Scene objects are looked up by
 * name on each use, and GameObject.Find returns only active objects.
 */
using System.Collections;
using DG.Tweening;
using UnityEngine;

public class SceneTwo : MonoBehaviour
{
	/// <summary>
	/// Shown in Start and hidden once a tray is chosen or on pause. On resume it is restored only
	/// while canvasbol is true.
	/// </summary>
	public GameObject canvasObj;
	/// <summary>
	/// Visible only during freezing: activated in WaitForFreezer and hidden again in WaitTray.
	/// </summary>
	public GameObject barMove;

	private void Start()
	{
		
		// Cleared so sprite names are not built from a tray picked on an earlier visit before
		// Choose_Tray runs.
		GameManager.Instance.tray_num = 0;
		// A bar left running by a restart or back would otherwise finish this visit's freeze.
		GameManager.Instance.barCheck = false;
		canvasObj.SetActive(true);
		barMove.SetActive(false);
		// Both moves keep y fixed and change only x. The first runs from 0.1s to 0.7s, and the
		// second's 0.8s delay starts it after that, so they play back to back rather than
		// overlapping.
		iTween.MoveTo(GameObject.Find("TrayContainer"), iTween.Hash("x", -293f, "y", 0.1250114f, "time", 0.6f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("TrayContainer"), iTween.Hash("x", 293f, "y", 0.1250114f, "time", 0.6f, "delay", 0.8f, "islocal", true, "easetype", iTween.EaseType.linear));
		// Stays true until Choose_Tray, so Resume_Fun can reopen the canvas only while no tray has
		// been chosen.
		GameManager.Instance.canvasbol=true;
	}

	/// <summary>
	/// The stored number becomes part of every sprite name in WaitForTray and WaitTray, so it must
	/// match names in the sprite collection.
	/// </summary>
	public void Choose_Tray(int tray)
	{
		GameManager.Instance.tray_num = tray;
		GameManager.Instance.canvasbol =false;
		GameObject.Find("T_ClickSound").GetComponent<AudioSource>().Play();
		StartCoroutine("WaitForTray");
	}

	private IEnumerator WaitForTray()
	{
		// The short wait lets the click sound start before the canvas is hidden.
		yield return new WaitForSeconds(0.1f);
		canvasObj.SetActive(false);
		// DOJump carries the tray in one arc of height 3 to that world position over 0.5s, while
		// the sprites below are swapped immediately.
		GameObject.Find("Ice_Tray").transform.DOJump(new Vector3(-0.15f, -1.35f, 0f), 3f, 1, 0.5f, false).SetEase(Ease.Linear);
		// With tray 2, for example, the names become "ice-tray-1-2", "ice-tray-2-shape" and
		// "ice-2-before-frezz".
		GameObject.Find("Ice_Tray").GetComponent<tk2dSprite>().SetSprite("ice-tray-1-" + GameManager.Instance.tray_num);
		GameObject.Find("Ice_1").GetComponent<tk2dSprite>().SetSprite("ice-tray-" + GameManager.Instance.tray_num + "-shape");
		GameObject.Find("Ice_2").GetComponent<tk2dSprite>().SetSprite("ice-tray-" + GameManager.Instance.tray_num + "-shape");
		GameObject.Find("Ice_3").GetComponent<tk2dSprite>().SetSprite("ice-tray-" + GameManager.Instance.tray_num + "-shape");
		GameObject.Find("Ice_4").GetComponent<tk2dSprite>().SetSprite("ice-tray-" + GameManager.Instance.tray_num + "-shape");
		GameObject.Find("Ice_5").GetComponent<tk2dSprite>().SetSprite("ice-tray-" + GameManager.Instance.tray_num + "-shape");
		GameObject.Find("Ice_freez1").GetComponent<tk2dSprite>().SetSprite("ice-" + GameManager.Instance.tray_num + "-before-frezz");
		GameObject.Find("Ice_freez2").GetComponent<tk2dSprite>().SetSprite("ice-" + GameManager.Instance.tray_num + "-before-frezz");
		GameObject.Find("Ice_freez3").GetComponent<tk2dSprite>().SetSprite("ice-" + GameManager.Instance.tray_num + "-before-frezz");
		GameObject.Find("Ice_freez4").GetComponent<tk2dSprite>().SetSprite("ice-" + GameManager.Instance.tray_num + "-before-frezz");
		GameObject.Find("Ice_freez5").GetComponent<tk2dSprite>().SetSprite("ice-" + GameManager.Instance.tray_num + "-before-frezz");
		// 0.8s outlasts the 0.5s jump, so the jug jumps in only after the tray has landed.
		yield return new WaitForSeconds(0.8f);
		GameObject.Find("Jug").transform.DOJump(new Vector3(1.36f, 1.67f, 0f), 2f, 1, 0.5f, false).SetEase(Ease.Linear);
		yield return new WaitForSeconds(0.5f);
		// Placed before its ping-pong loop starts; that loop runs until WaitForWater stops it.
		GameObject.Find("Indicator").transform.position = new Vector2(1.812224f, 1.099517f);
		GameObject.Find("ActivitySound").GetComponent<AudioSource>().Play();
		GameObject.Find("ActivityParticls").GetComponent<ParticleSystem>().Play();
		yield return new WaitForSeconds(0.2f);
		iTween.MoveTo(GameObject.Find("Indicator"), iTween.Hash("x", -0.04723024f, "y", -1.333842f, "time", 0.4f, "islocal", true, "easetype", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong));
	}

	/// <summary>
	/// Starts the pouring sequence, which relies on WaitForTray having already set the ice sprites.
	/// </summary>
	public void JugMove()
	{
		StartCoroutine("WaitForWater");
	}

	/// <summary>
	/// Each pour follows one pattern. The jug moves and tilts over 0.8s, and one ice shape scales
	/// to 1 after a 1s delay over 0.5s. A 1.5s wait lets that scale just finish, then the jug tilts
	/// back, the water stops, and a 1.3s pause follows. Shapes are filled in the order 1, 2, 3, 5,
	/// 4.
	/// </summary>
	private IEnumerator WaitForWater()
	{
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("WaterSound").GetComponent<AudioSource>().Play();
		GameObject.Find("WaterParticls").GetComponent<ParticleSystem>().Play();
		// Rotation targets are absolute z angles, so 52.25 tilts the jug and 0 returns it to zero
		// whatever came before.
		iTween.RotateTo(GameObject.Find("Jug"), iTween.Hash("z", 52.25f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("Jug"), iTween.Hash("x", 0.1496304f, "y", 1.013342f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo(GameObject.Find("Ice_freez1"), iTween.Hash("x", 1f, "y", 1f, "time", 0.5f, "delay", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1.5f);
		iTween.RotateTo(GameObject.Find("Jug"), iTween.Hash("z", 0f, "time", 0.3f, "islocal", true, "easetype", iTween.EaseType.linear));
		GameObject.Find("WaterParticls").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("WaterSound").GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds(1.3f);
		GameObject.Find("WaterParticls").GetComponent<ParticleSystem>().Play();
		GameObject.Find("WaterSound").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("Jug"), iTween.Hash("x", -0.01213861f, "y", -0.2638282f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("Jug"), iTween.Hash("z", 52.25f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo(GameObject.Find("Ice_freez2"), iTween.Hash("x", 1f, "y", 1f, "time", 0.5f, "delay", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1.5f);
		iTween.RotateTo(GameObject.Find("Jug"), iTween.Hash("z", 0f, "time", 0.3f, "islocal", true, "easetype", iTween.EaseType.linear));
		GameObject.Find("WaterParticls").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("WaterSound").GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds(1.3f);
		GameObject.Find("WaterParticls").GetComponent<ParticleSystem>().Play();
		GameObject.Find("WaterSound").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("Jug"), iTween.Hash("x", 1.77562f, "y", 0.6529708f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("Jug"), iTween.Hash("z", 52.25f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo(GameObject.Find("Ice_freez3"), iTween.Hash("x", 1f, "y", 1f, "time", 0.5f, "delay", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1.5f);
		iTween.RotateTo(GameObject.Find("Jug"), iTween.Hash("z", 0f, "time", 0.3f, "islocal", true, "easetype", iTween.EaseType.linear));
		GameObject.Find("WaterParticls").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("WaterSound").GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds(1.3f);
		// From here the jug is mirrored on x after 0.2s, and the last two pours tilt to 297.19
		// instead of 52.25.
		iTween.ScaleTo(GameObject.Find("Jug"), iTween.Hash("x", -1f, "y", 1f, "time", 0.01f, "delay", 0.2f, "islocal", true, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("Jug"), iTween.Hash("x", -0.2184178f, "y", 1.134291f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("Jug"), iTween.Hash("z", 297.19f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.linear));
		// Only 0.3s here, so the water starts while the jug is still moving and turning.
		yield return new WaitForSeconds(0.3f);
		GameObject.Find("WaterParticls").GetComponent<ParticleSystem>().Play();
		GameObject.Find("WaterSound").GetComponent<AudioSource>().Play();
		iTween.ScaleTo(GameObject.Find("Ice_freez5"), iTween.Hash("x", 1f, "y", 1f, "time", 0.5f, "delay", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1.5f);
		iTween.RotateTo(GameObject.Find("Jug"), iTween.Hash("z", 0f, "time", 0.3f, "islocal", true, "easetype", iTween.EaseType.linear));
		GameObject.Find("WaterParticls").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("WaterSound").GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds(1.3f);
		GameObject.Find("WaterParticls").GetComponent<ParticleSystem>().Play();
		GameObject.Find("WaterSound").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("Jug"), iTween.Hash("x", -0.2642576f, "y", -0.103388f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("Jug"), iTween.Hash("z", 297.19f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo(GameObject.Find("Ice_freez4"), iTween.Hash("x", 1f, "y", 1f, "time", 0.5f, "delay", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1.5f);
		iTween.RotateTo(GameObject.Find("Jug"), iTween.Hash("z", 0f, "time", 0.3f, "islocal", true, "easetype", iTween.EaseType.linear));
		GameObject.Find("WaterParticls").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("WaterSound").GetComponent<AudioSource>().Stop();
		// The jug leaves after a 0.5s delay. The tray gets its Drag component only now, after all
		// five shapes have finished scaling.
		iTween.MoveTo(GameObject.Find("Jug"), iTween.Hash("x", 6.04f, "y", -0.1f, "time", 0.3f, "delay", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
		GameObject.Find("Ice_Tray").AddComponent<Drag>();
		yield return new WaitForSeconds(0.3f);
		// The looping move would overwrite the new place, so it is stopped first.
		iTween.Stop(GameObject.Find("Indicator"), "MoveTo");
		GameObject.Find("Indicator").transform.position = new Vector2(2.136793f, -1.58064f);
		GameObject.Find("ActivitySound").GetComponent<AudioSource>().Play();
		GameObject.Find("ActivityParticls").GetComponent<ParticleSystem>().Play();
		yield return new WaitForSeconds(0.1f);
		iTween.MoveTo(GameObject.Find("Indicator"), iTween.Hash("x", 0.8939723f, "y", -3.537638f, "time", 0.4f, "islocal", true, "easetype", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong));
	}

	public void Freezer_Call()
	{
		// The 1s wait delays the tray's move into the freezer.
		StartCoroutine("WaitForFreezer");
	}

	private IEnumerator WaitForFreezer()
	{
		yield return new WaitForSeconds(1f);
		// The tray moves and shrinks to 0.6 over 0.4s; WaitTray later returns it to scale 1.
		iTween.MoveTo(GameObject.Find("Ice_Tray"), iTween.Hash("x", 0.0591014f, "y", -0.85f, "time", 0.4f, "islocal", true, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo(GameObject.Find("Ice_Tray"), iTween.Hash("x", 0.6f, "y", 0.6f, "time", 0.4f, "islocal", true, "easetype", iTween.EaseType.linear));
		GameObject.Find("Freezr_door").GetComponent<tk2dSprite>().SetSprite("frezzer-door-open");
		// 0.6s lets the 0.4s move finish before the doors are redrawn.
		yield return new WaitForSeconds(0.6f);
		// Sorting order 11 draws both door sprites above renderers with a lower order in the same
		// sorting layer.
		GameObject.Find("Freezing_door").GetComponent<Renderer>().sortingOrder = 11;
		GameObject.Find("Freezr_door").GetComponent<Renderer>().sortingOrder = 11;
		GameObject.Find("Freezr_door").GetComponent<tk2dSprite>().SetSprite("frezzer-door-close");
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("FrezerSound").GetComponent<AudioSource>().Play();
		// Update starts advancing the bar on the next frame. The objects it finds by name must be
		// active by then, because GameObject.Find skips inactive ones.
		barMove.SetActive(true);
		GameManager.Instance.barCheck =true;
	}


	/// <summary>
	/// Called from Update in the same frame that barCheck is cleared, so it runs once per freeze.
	/// </summary>
	private void Freezed_Tray()
	{
		StartCoroutine("WaitTray");
	}

	private IEnumerator WaitTray()
	{
		yield return new WaitForSeconds(0.7f);
		GameObject.Find("Freezr_door").GetComponent<tk2dSprite>().SetSprite("frezzer-door-open");
		// Scaling to 0 over 0.01s hides the overlay whose alpha Update raised.
		iTween.ScaleTo(GameObject.Find("Freezing_door"), iTween.Hash("x", 0f, "y", 0f, "time", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
		// Uses the same naming as before the freeze; tray 2 gives "ice-2-after-frezz".
		GameObject.Find("Ice_freez1").GetComponent<tk2dSprite>().SetSprite("ice-" + GameManager.Instance.tray_num + "-after-frezz");
		GameObject.Find("Ice_freez2").GetComponent<tk2dSprite>().SetSprite("ice-" + GameManager.Instance.tray_num + "-after-frezz");
		GameObject.Find("Ice_freez3").GetComponent<tk2dSprite>().SetSprite("ice-" + GameManager.Instance.tray_num + "-after-frezz");
		GameObject.Find("Ice_freez4").GetComponent<tk2dSprite>().SetSprite("ice-" + GameManager.Instance.tray_num + "-after-frezz");
		GameObject.Find("Ice_freez5").GetComponent<tk2dSprite>().SetSprite("ice-" + GameManager.Instance.tray_num + "-after-frezz");
		yield return new WaitForSeconds(0.2f);
		barMove.SetActive(false);
		iTween.MoveTo(GameObject.Find("Ice_Tray"), iTween.Hash("x", 0.0591014f, "y", -1.53f, "time", 0.3f, "islocal", true, "easetype", iTween.EaseType.linear));
		// Undoes the 0.6 scale from WaitForFreezer.
		iTween.ScaleTo(GameObject.Find("Ice_Tray"), iTween.Hash("x", 1f, "y", 1f, "time", 0.3f, "islocal", true, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("Freezer"), iTween.Hash("x", -7.28f, "y", -0.3621739f, "time", 0.3f, "islocal", true, "easetype", iTween.EaseType.linear));
		GameObject.Find("ActivitySound").GetComponent<AudioSource>().Play();
		GameObject.Find("ActivityParticls").GetComponent<ParticleSystem>().Play();
		yield return new WaitForSeconds(0.3f);
		// NextBtn is moved to this fixed position only at the end, once the tray and freezer have
		// started moving.
		GameObject.Find("NextBtn").transform.position = new Vector2(2.64f, 4.21f);
		GameObject.Find("EndParticls1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("EndParticls2").GetComponent<ParticleSystem>().Play();
	}

	/// <summary>
	/// Swaps which of the two buttons is enabled, so only one responds at a time. The canvas is
	/// hidden regardless of canvasbol.
	/// </summary>
	private void Paused_Fun()
	{
		Debug.Log("Paused Fun Activate");
		iTween.ScaleTo(GameObject.Find("P_Bg"), iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 0.5f, "easeType", iTween.EaseType.easeOutBack, "delay", 0.5f));
		GameObject.Find("Paused_Menu").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("P_Resume_X").GetComponent<tk2dButton>().enabled = true;
		canvasObj.SetActive(false);
		// "Value" persists and alternates on each pause: a missing key or 2 gives 1, and 1 gives
		// 2. Pauses from a fresh start store 1, 2, 1.
		if (PlayerPrefs.GetInt("Value", 0) == 1)
		{
			PlayerPrefs.SetInt("Value", 2);
		}
		else
		{
			PlayerPrefs.SetInt("Value", 1);
		}
	}

	private void Resume_Fun()
	{
		Debug.Log("Resume Fun Activate");
		// Mirrors the pause: P_Bg shrinks to zero with easeInBack after 0.2s.
		iTween.ScaleTo(GameObject.Find("P_Bg"), iTween.Hash("scale", new Vector3(0f, 0f, 0f), "time", 0.5f, "easeType", iTween.EaseType.easeInBack, "delay", 0.2f));
		GameObject.Find("Paused_Menu").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("P_Resume_X").GetComponent<tk2dButton>().enabled = false;
		// canvasbol is true only between Start and Choose_Tray, so the canvas returns only if a
		// tray has not yet been chosen.
		if(GameManager.Instance.canvasbol)
		{
			canvasObj.SetActive(true);
		}
		else
		{
			canvasObj.SetActive(false);
		}
	}

	/// <summary>
	/// This and the next two methods are iterators. They run only when started with StartCoroutine,
	/// and the 1s wait holds back the scene load.
	/// </summary>
	private IEnumerator Home_Fun()
	{
		Debug.Log("Go to the Home Screen (MainMenu)");
		yield return new WaitForSeconds(1f);
		Application.LoadLevel("MainMenu");
	}

	private IEnumerator Back_Fun()
	{
		Debug.Log("Go to the Previous Page ");
		yield return new WaitForSeconds(1f);
		// Loads the scene one build index below the current one.
		Application.LoadLevel(Application.loadedLevel - 1);
	}

	private IEnumerator Restart_Fun()
	{
		Debug.Log("Reload the Current Scene ");
		yield return new WaitForSeconds(1f);
		// Reloading the same index reruns Start, which resets tray_num and barCheck.
		Application.LoadLevel(Application.loadedLevel);
	}

	private void NextButton()
	{
		GameObject.Find("BtnSound").GetComponent<AudioSource>().Play();
		StartCoroutine("WaitForNext");
	}

	private IEnumerator WaitForNext()
	{
		yield return new WaitForSeconds(0.4f);
		// Sets GameManager.level to 3 before the call that loads "LoadingScreen 1".
		GameManager.Instance.level = 3;
		Application.LoadLevel("LoadingScreen 1");
	}

	private void Update()
	{
		// GetKeyDown is true only on the first frame the key is held, not on every one.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			// Unlike Back_Fun, Escape loads the previous scene at once, without the 1s wait.
			Application.LoadLevel(Application.loadedLevel - 1);
		}
		// While barCheck is set, each frame moves DepthMask and IceBar 0.01 right and raises the
		// Freezing_door alpha by 0.01. The step is per frame, not per second, so at 60 frames per
		// second the bar moves 0.6 units a second.
		if (GameManager.Instance.barCheck)
		{
			// y is rewritten to 0.03530145 every frame, so only x changes.
			GameObject.Find("DepthMask").transform.localPosition = new Vector2(GameObject.Find("DepthMask").transform.localPosition.x + 0.01f, 0.03530145f);
			GameObject.Find("IceBar").transform.localPosition = new Vector2(GameObject.Find("IceBar").transform.localPosition.x + 0.01f, 0.03530145f);
			// Red, green and blue are reset to 1 each frame, so only alpha builds up, reaching 1
			// after 100 frames from 0.
			GameObject.Find("Freezing_door").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("Freezing_door").transform.GetComponent<tk2dSprite>().color.a + 0.01f);
			// Example: a DepthMask starting at x 3.6 passes 4.600366 after about 101 frames, since
			// 3.6 + 0.01 × 101 = 4.61.
			if (GameObject.Find("DepthMask").transform.localPosition.x >= 4.600366f)
			{
				Freezed_Tray();
				GameObject.Find("FrezerSound").GetComponent<AudioSource>().Stop();
				GameObject.Find("ClockEndSound").GetComponent<AudioSource>().Play();
				// Cleared in the same frame, so Freezed_Tray and both sounds fire once.
				GameManager.Instance.barCheck = false;
			}
		}
	}
}
