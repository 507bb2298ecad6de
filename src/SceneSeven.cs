/*
 * Runs a topping step for a glass: Awake dresses the glass sprites from choices held in
 * GameManager, and the Start coroutine resets the topping state, jumps the glass and four category
 * backgrounds into place and hides ad icons for items already unlocked in PlayerPrefs. Choosing a
 * category shows its item panel and counts the choice, and the fourth choice reveals the next
 * button. Each item call instantiates a prefab at the pointer and jumps it onto the glass, with
 * straws kept to one. NextButton locks the toppings in place and carries the glass into the
 * following scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.SceneManagement;

public class SceneSeven : MonoBehaviour {
	/// <summary>
	/// Neither screenPoint nor offset is assigned in this class, so both stay Vector3.zero and the
	/// pointer is converted to world space at depth 0 with no offset.
	/// </summary>
	private Vector3 screenPoint;
	private Vector3 offset;
	public Vector3 curScreenPoint;
	/// <summary>
	/// Item panels for the four categories, indexed by category minus one, so Select_Topping needs
	/// at least four entries.
	/// </summary>
	public GameObject[] topingArray;
	/// <summary>
	/// Item prefab arrays are indexed by the 1-based item number minus one, so item 1 spawns
	/// element 0 and an item number of 0 throws IndexOutOfRangeException.
	/// </summary>
	public GameObject[] sprnklArray;
	public GameObject[] candyArray;
	public GameObject[] fruitArray;
	public GameObject[] strawsArray;
	/// <summary>
	/// Ad icon arrays must hold at least 3 (sprinkles), 4 (candy), 5 (straws) and 5 (fruits)
	/// entries, matching the fixed indexes used by the RemoveIcon methods.
	/// </summary>
	public GameObject[] AdsICon_sp;
	public GameObject[] AdsICon_Candy;
    public GameObject[] AdsICon_Straw;
	public GameObject[] AdsICon_Fruits;
	public GameObject panelObj;
	public GameObject canvasObj;
	public GameObject barImageObj;

	void Awake ()
	{
		// Awake runs before Start, so the sprites are set before the glass jumps in; names are
		// built by concatenation, e.g. fruit_type 3 gives "fruit-3-layer" and
		// "fruit-3-uper-layer".
		GameObject.Find ("IceCreamLayer").GetComponent<tk2dSprite> ().SetSprite ("fruit-" + GameManager.Instance.machine_flvrs + "-cream");
		GameObject.Find ("FruitLayer").GetComponent<tk2dSprite> ().SetSprite ("fruit-" + GameManager.Instance.fruit_type + "-layer");
		GameObject.Find ("FruitLayerUp").GetComponent<tk2dSprite> ().SetSprite ("fruit-" + GameManager.Instance.fruit_type + "-uper-layer");
		GameObject.Find ("Patern").GetComponent<tk2dSprite> ().SetSprite ("glass-pattern-" + GameManager.Instance.glass_num);
	}
	IEnumerator Start ()
	{
		// A zero-second wait still yields, so the resets below run one frame after Start begins.
		yield return new WaitForSeconds (0.0f);

		// Resets the shared GameManager state left by an earlier visit, so the four-choice count
		// and the resume check start fresh.
		GameManager.Instance.toping_type = 0;	
		GameManager.Instance.sprnkle_num = 0;
		GameManager.Instance.fruit_num = 0;
		GameManager.Instance.candy_num = 0;
		GameManager.Instance.straws_num = 0;
		GameManager.Instance.t_btnCount = 0;
		GameManager.Instance.t_bol_check = false;
		GameObject.Find ("Glass").GetComponent<tk2dButton> ().enabled = false;

		panelObj.SetActive (false);
		barImageObj.SetActive (false);
		canvasObj.SetActive (true);

		yield return new WaitForSeconds (0.2f);

		// Staggered entrance: the glass jumps at 0.2s for 0.5s, sprinkles and fruits backgrounds
		// at 0.7s for 0.4s, candy and straw backgrounds at 1.1s.
		GameObject.Find ("Glass").transform.DOJump (new Vector3 (0.06f, -0.86f, 0f), 2, 1, 0.5f, false).SetEase (Ease.Linear);
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("SprinklesBg").transform.DOJump (new Vector3 (-2.35235f, -0.36f, 0f), 2, 1, 0.4f, false).SetEase (Ease.Linear);
		GameObject.Find ("FruitsBg").transform.DOJump (new Vector3 (2.35235f, -0.36f, 0f), 2, 1, 0.4f, false).SetEase (Ease.Linear);
		yield return new WaitForSeconds (0.4f);
		GameObject.Find ("CandyBg").transform.DOJump (new Vector3 (-2.35235f, -2.11f, 0f), 2, 1, 0.4f, false).SetEase (Ease.Linear);
		GameObject.Find ("StrawBg").transform.DOJump (new Vector3 (2.35235f, -2.11f, 0f), 2, 1, 0.4f, false).SetEase (Ease.Linear);

        // Runs after the entrance starts, so ad icons are hidden about 1.1s after Start rather
        // than at load.
        RemoveIcon_Sprinkl();
        RemoveIcon_Straws();
        RemoveIcon_Candy();
        RemoveIcon_Fruites();
	}

	/// <summary>
	/// Category numbers 1 to 4 map to sprinkles, candy, fruits and straws; any other value still
	/// opens the panel and counts a choice but shows no item panel.
	/// </summary>
	private void Select_Topping (int toping)
	{
		GameManager.Instance.toping_type = toping;

		panelObj.SetActive (true);
		barImageObj.SetActive (true);

		switch (GameManager.Instance.toping_type) {
		case 1:
			topingArray [0].SetActive (true);
			topingArray [1].SetActive (false);
			topingArray [2].SetActive (false);
			topingArray [3].SetActive (false);	
			// Two tweens on the same object, one starting at 0.1s and one at 0.3s, while the first
			// is still running until 0.5s; both move local x only, first to the negative value and
			// then to the positive one.
			iTween.MoveTo (GameObject.Find ("SprinklesObj"), iTween.Hash ("x", -253.0f, "y", 0f, "time", .40f, "delay", .1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo (GameObject.Find ("SprinklesObj"), iTween.Hash ("x", 253.0f, "y", 0f, "time", .40f, "delay", .3f, "islocal", true, "easetype", iTween.EaseType.linear));
			break;
		case 2:
			topingArray [0].SetActive (false);
			topingArray [1].SetActive (true);
			topingArray [2].SetActive (false);
			topingArray [3].SetActive (false);
			iTween.MoveTo (GameObject.Find ("CandiesObj"), iTween.Hash ("x", -389.0f, "y", 0f, "time", .40f, "delay", .1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo (GameObject.Find ("CandiesObj"), iTween.Hash ("x", 389.0f, "y", 0f, "time", .40f, "delay", .3f, "islocal", true, "easetype", iTween.EaseType.linear));
			break;
		case 3:
			topingArray [0].SetActive (false);
			topingArray [1].SetActive (false);
			topingArray [2].SetActive (true);
			topingArray [3].SetActive (false);	
			iTween.MoveTo (GameObject.Find ("FruitsObj"), iTween.Hash ("x", -389.0f, "y", 0f, "time", .40f, "delay", .1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo (GameObject.Find ("FruitsObj"), iTween.Hash ("x", 389.0f, "y", 0f, "time", .40f, "delay", .3f, "islocal", true, "easetype", iTween.EaseType.linear));
			break;
		case 4:
			topingArray [0].SetActive (false);
			topingArray [1].SetActive (false);
			topingArray [2].SetActive (false);
			topingArray [3].SetActive (true);	
			iTween.MoveTo (GameObject.Find ("StrawsObj"), iTween.Hash ("x", -387.5001f, "y", 0f, "time", .40f, "delay", .1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo (GameObject.Find ("StrawsObj"), iTween.Hash ("x", 387.5001f, "y", 0f, "time", .40f, "delay", .3f, "islocal", true, "easetype", iTween.EaseType.linear));
			break;
		}

		// Every call counts, including picking the same category again, so four taps on one
		// category also reach the count of 4.
		GameManager.Instance.t_btnCount++;

		if (GameManager.Instance.t_btnCount == 4) {
			GameObject.Find ("NextBtn").transform.position = new Vector2 (2.661914f, 4.30064f);
			GameObject.Find ("ActivitySound").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("EndParticls1").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("EndParticls2").GetComponent<ParticleSystem> ().Play ();
			// Jumping to 5 means later calls give 6, 7 and so on, so the next button, sound and
			// particles fire only once per scene load.
			GameManager.Instance.t_btnCount = 5;
		}
		GameObject.Find ("SlctionSound").GetComponent<AudioSource> ().Play ();
		// Marks that a panel has been opened, which Resume_Fun reads to decide whether to show the
		// bar again.
		GameManager.Instance.t_bol_check = true;
	}

	public void Creat_Straws (int strws)
	{					
		GameManager.Instance.straws_num = strws;				
		Creat_Straws_Call ();		
	}
	public void Creat_Straws_Call ()
	{		
		// The random values here are not used; the straw always jumps to the fixed point below.
		float rando_x = UnityEngine.Random.Range (-0.88f, 1.14f);
		float rando_y = UnityEngine.Random.Range (-2.2f, 1.37f);	
		GameObject strawsTemp;
		// The pointer position in screen pixels becomes the spawn point, so the new item appears
		// where it was tapped before jumping onto the glass.
		curScreenPoint = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint (curScreenPoint + offset);

		// Only one straw is kept. childCount is read before the new straw is added, and every old
		// one, even one already waiting out its 0.25s, is destroyed after 0.25s, before the new
		// one's 0.5s jump ends.
		if (GameObject.Find ("CollectStraws").transform.childCount > 0) {
			for (int i = 0; i < GameObject.Find ("CollectStraws").transform.childCount; i++) {
				Destroy (GameObject.Find ("CollectStraws").transform.GetChild (i).gameObject, 0.25f);
			}
			strawsTemp = Instantiate (strawsArray [GameManager.Instance.straws_num - 1]);
			strawsTemp.transform.SetParent (GameObject.Find ("CollectStraws").transform);
			strawsTemp.transform.position = new Vector3 (curPosition.x, curPosition.y, 0.0f);	
		} else {
			strawsTemp = Instantiate (strawsArray [GameManager.Instance.straws_num - 1]);
			strawsTemp.transform.SetParent (GameObject.Find ("CollectStraws").transform);
			strawsTemp.transform.position = new Vector3 (curPosition.x, curPosition.y, 0.0f);	
		}
		// The jump and the scale to 1 both last 0.5s, so the straw settles at full size exactly
		// when it lands.
		strawsTemp.transform.DOJump (new Vector3 (1.004877f, 0.7555635f, 0f), 3, 1, 0.5f, false).SetEase (Ease.Linear);
		iTween.ScaleTo (strawsTemp, iTween.Hash ("x", 1.0f, "y", 1.0f, "time", .5f, "islocal", true, "easetype", iTween.EaseType.linear));	
		GameObject.Find ("TopingSound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("ActivityParticls").GetComponent<ParticleSystem> ().Play ();
	}


	public void Creat_Sprinkles (int sprnkl)
	{			
		GameManager.Instance.sprnkle_num = sprnkl;
		Creat_Sprinkles_Call ();
	}
	public void Creat_Sprinkles_Call ()
	{
		// Only sprinkles set this flag; candy and fruit calls leave it unchanged.
		GameManager.Instance.sprinklbol=true;
		// Landing spot on the glass, with x from -0.82 to 0.91 and y from 0.62 to 1.68; both ends
		// are inclusive for float Random.Range.
		float rando_x = UnityEngine.Random.Range (-0.82f, 0.91f);
		float rando_y = UnityEngine.Random.Range (0.62f, 1.68f);	
		GameObject topingTemp;
		curScreenPoint = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint (curScreenPoint + offset);

		// Both branches do the same thing, so any number of toppings can pile up under
		// CollectTopping.
		if (GameObject.Find ("CollectTopping").transform.childCount == 1) {
			topingTemp = Instantiate (sprnklArray [GameManager.Instance.sprnkle_num - 1]);
			topingTemp.transform.SetParent (GameObject.Find ("CollectTopping").transform);
			topingTemp.transform.position = new Vector3 (curPosition.x, curPosition.y, 0.0f);	
		} else {
			topingTemp = Instantiate (sprnklArray [GameManager.Instance.sprnkle_num - 1]);
			topingTemp.transform.SetParent (GameObject.Find ("CollectTopping").transform);
			topingTemp.transform.position = new Vector3 (curPosition.x, curPosition.y, 0.0f);	
		}

		topingTemp.transform.DOJump (new Vector3 (rando_x, rando_y, 0f), 3, 1, 0.5f, false).SetEase (Ease.Linear);
		iTween.ScaleTo (topingTemp, iTween.Hash ("x", 1.0f, "y", 1.0f, "time", .5f, "islocal", true, "easetype", iTween.EaseType.linear));			
		GameObject.Find ("TopingSound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("ActivityParticls").GetComponent<ParticleSystem> ().Play ();
	}

	public void Creat_Candy (int candi)
	{						
		GameManager.Instance.candy_num = candi;
		Creat_Candy_Call ();
	}
	public void Creat_Candy_Call ()
	{		
		// Same landing area and timing as sprinkles, so candies and fruits spread over the same
		// region of the glass.
		float rando_x = UnityEngine.Random.Range (-0.82f, 0.91f);
		float rando_y = UnityEngine.Random.Range (0.62f, 1.68f);	
		GameObject topingTemp;
		curScreenPoint = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint (curScreenPoint + offset);
		if (GameObject.Find ("CollectTopping").transform.childCount == 1) {			
			topingTemp = Instantiate (candyArray [GameManager.Instance.candy_num - 1]);
			topingTemp.transform.SetParent (GameObject.Find ("CollectTopping").transform);
			topingTemp.transform.position = new Vector3 (curPosition.x, curPosition.y, 0.0f);	
		} else {
			topingTemp = Instantiate (candyArray [GameManager.Instance.candy_num - 1]);
			topingTemp.transform.SetParent (GameObject.Find ("CollectTopping").transform);
			topingTemp.transform.position = new Vector3 (curPosition.x, curPosition.y, 0.0f);	
		}
	
		topingTemp.transform.DOJump (new Vector3 (rando_x, rando_y, 0f), 3, 1, 0.5f, false).SetEase (Ease.Linear);
		iTween.ScaleTo (topingTemp, iTween.Hash ("x", 1.0f, "y", 1.0f, "time", .5f, "islocal", true, "easetype", iTween.EaseType.linear));		
		GameObject.Find ("TopingSound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("ActivityParticls").GetComponent<ParticleSystem> ().Play ();
	}

	public void Creat_Fruites (int fruit)
	{						
		GameManager.Instance.fruit_num = fruit;
		Creat_Fruites_Call ();
	}
	public void Creat_Fruites_Call ()
	{		
		float rando_x = UnityEngine.Random.Range (-0.82f, 0.91f);
		float rando_y = UnityEngine.Random.Range (0.62f, 1.68f);	
		GameObject topingTemp;
		curScreenPoint = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint (curScreenPoint + offset);

		if (GameObject.Find ("CollectTopping").transform.childCount == 1) {			
			topingTemp = Instantiate (fruitArray [GameManager.Instance.fruit_num - 1]);
			topingTemp.transform.SetParent (GameObject.Find ("CollectTopping").transform);
			topingTemp.transform.position = new Vector3 (curPosition.x, curPosition.y, 0.0f);	
		} else {
			topingTemp = Instantiate (fruitArray [GameManager.Instance.fruit_num - 1]);
			topingTemp.transform.SetParent (GameObject.Find ("CollectTopping").transform);
			topingTemp.transform.position = new Vector3 (curPosition.x, curPosition.y, 0.0f);	
		}

		topingTemp.transform.DOJump (new Vector3 (rando_x, rando_y, 0f), 3, 1, 0.5f, false).SetEase (Ease.Linear);
		iTween.ScaleTo (topingTemp, iTween.Hash ("x", 1.0f, "y", 1.0f, "time", .5f, "islocal", true, "easetype", iTween.EaseType.linear));	
		GameObject.Find ("TopingSound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("ActivityParticls").GetComponent<ParticleSystem> ().Play ();
	}




	private void Paused_Fun ()
	{
		Debug.Log ("Paused Fun Activate");
		iTween.ScaleTo (GameObject.Find ("P_Bg"), iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", .5f, "easeType", iTween.EaseType.easeOutBack, "delay", .5f));
		GameObject.Find ("Paused_Menu").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("P_Resume_X").GetComponent<tk2dButton> ().enabled = true;

		barImageObj.SetActive (false);		
		canvasObj.SetActive (false);

		// Flips the stored value on each pause: 0 or a missing key becomes 1, then 2, then 1
		// again, and so on.
		if (PlayerPrefs.GetInt ("Value", 0) == 1) {
			PlayerPrefs.SetInt ("Value", 2);
		} else {
			PlayerPrefs.SetInt ("Value", 1);
		}
	}

	private void Resume_Fun ()
	{
		Debug.Log ("Resume Fun Activate");
		// Shrinks the pause backdrop to zero in 0.1s and swaps which of the two buttons is
		// enabled, reversing what Paused_Fun did.
		iTween.ScaleTo (GameObject.Find ("P_Bg"), iTween.Hash ("scale", new Vector3 (0f, 0f, 0f), "time", .1f, "easeType", iTween.EaseType.easeInBack));
		GameObject.Find ("Paused_Menu").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("P_Resume_X").GetComponent<tk2dButton> ().enabled = false;

      // The bar is shown again only if a category was chosen since Start, so it does not appear
      // before any choice.
      if (GameManager.Instance.t_bol_check) {
			barImageObj.SetActive (true);			
		} else {
			barImageObj.SetActive (false);			
		}

		canvasObj.SetActive (true);
	}

	IEnumerator Home_Fun ()
	{
		Debug.Log ("Go to the Home Screen (MainMenu)");
		// Each navigation coroutine waits 1s before loading, giving sounds and animations time to
		// finish.
		yield return new WaitForSeconds (1.0f);
		Application.LoadLevel ("MainMenu");
	}

	IEnumerator Back_Fun ()
	{
		Debug.Log ("Go to the Previous Page ");
		yield return new WaitForSeconds (1.0f);
		// Goes back by build index, so the previous scene must be directly before this one in the
		// build list.
		Application.LoadLevel (Application.loadedLevel - 1);
	}

	IEnumerator Restart_Fun ()
	{
		Debug.Log ("Reload the Current Scene ");
		yield return new WaitForSeconds (1.0f);
		Application.LoadLevel (Application.loadedLevel);
	}
		
	private void NextButton ()
	{
		// Reparenting comes first so the straws travel with the glass when it is kept alive for
		// the next scene.
		GameObject.Find ("CollectStraws").transform.parent = GameObject.Find ("Glass").transform;
		GameObject.Find ("CollectTopping").transform.parent = GameObject.Find ("FruitLayer").transform;
		// Component Destroy calls take effect at the end of the frame, so childCount stays the
		// same while this loop runs and every topping is visited.
		for (int i = 0; i < GameObject.Find ("CollectTopping").transform.childCount; i++) {				
			// Removing Drag2 and the BoxCollider leaves the placed toppings as plain sprites that
			// no longer take input.
			Destroy (GameObject.Find ("CollectTopping").transform.GetChild (i).GetComponent<Drag2> ());
			Destroy (GameObject.Find ("CollectTopping").transform.GetChild (i).GetComponent<BoxCollider> ());
		}
		GameObject.Find ("BtnSound").GetComponent<AudioSource> ().Play ();
		// Started by name, so it can also be stopped by name with StopCoroutine.
		StartCoroutine ("WaitForNext");
	}
	IEnumerator WaitForNext ()
	{
		// The 0.4s delay lets BtnSound play before the scene changes.
		yield return new WaitForSeconds (0.4f);
		// Unity keeps only root objects alive this way, so Glass must be at the top of the
		// hierarchy.
		DontDestroyOnLoad (GameObject.Find ("Glass"));
		Application.LoadLevel (Application.loadedLevel + 1);
	}

	public delegate void Callback<T>(T value);


	public void ShowResult ()
	{
	}

    void RemoveIcon_Sprinkl()
    {
        // A missing key reads as 0, so the icon stays visible until the key is set to 1; each key
        // hides one fixed icon index.
        if (PlayerPrefs.GetInt("Type1_SP1") == 1)
        {
            AdsICon_sp[0].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Type1_SP3") == 1)
        {
            AdsICon_sp[1].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Type1_SP8") == 1)
        {
            AdsICon_sp[2].SetActive(false);
        }
    }
    /// <summary>
    /// Keys 3, 7, 8, 9 and 10 map in order to straw icon indexes 0 to 4.
    /// </summary>
    void RemoveIcon_Straws()
    {
        if (PlayerPrefs.GetInt("Type1_Straw3") == 1)
        {
            AdsICon_Straw[0].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Type1_Straw7") == 1)
        {
            AdsICon_Straw[1].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Type1_Straw8") == 1)
        {
            AdsICon_Straw[2].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Type1_Straw9") == 1)
        {
            AdsICon_Straw[3].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Type1_Straw10") == 1)
        {
            AdsICon_Straw[4].SetActive(false);
        }
    }
    /// <summary>
    /// Keys 4, 7, 8 and 9 map in order to candy icon indexes 0 to 3.
    /// </summary>
    void RemoveIcon_Candy()
    {
        if (PlayerPrefs.GetInt("Type1_Candy4") == 1)
        {
            AdsICon_Candy[0].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Type1_Candy7") == 1)
        {
            AdsICon_Candy[1].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Type1_Candy8") == 1)
        {
            AdsICon_Candy[2].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Type1_Candy9") == 1)
        {
            AdsICon_Candy[3].SetActive(false);
        }
    }
    /// <summary>
    /// Keys 2, 3, 4, 8 and 9 map in order to fruit icon indexes 0 to 4.
    /// </summary>
    void RemoveIcon_Fruites()
    {
        if (PlayerPrefs.GetInt("Type1_Fruit2") == 1)
        {
            AdsICon_Fruits[0].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Type1_Fruit3") == 1)
        {
            AdsICon_Fruits[1].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Type1_Fruit4") == 1)
        {
            AdsICon_Fruits[2].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Type1_Fruit8") == 1)
        {
            AdsICon_Fruits[3].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Type1_Fruit9") == 1)
        {
            AdsICon_Fruits[4].SetActive(false);
        }
    }
    void Update ()
	{
	}
}
