/*
 * Lets the player choose a glass: tapping one places it under CollectGlass at the tap point, and
 * it then jumps to the centre of the scene. Start sets GameManager.Instance.glass_num back to 0,
 * slides the glass strip, shows the GUI and hides ad icons for glasses already unlocked.
 * Creat_Glass stores the chosen number in glass_num, which later scenes use to pick the glass
 * pattern. It then calls Creat_Glass_Call to build and animate the new glass. The pause, resume
 * and navigation handlers match those of the other steps, and NextButton stores level 5.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class SceneFour : MonoBehaviour
{

    public delegate void Callback<T>(T value);

    /// <summary>
    /// Glass prefabs are indexed from 0, while glass_num counts from 1.
    /// </summary>
    public GameObject[] glassArray;
    public GameObject canvasObj;
    public GameObject barObj;
    private Vector3 screenPoint;
    private Vector3 offset;

    public Vector3 curScreenPoint;
    /// <summary>
    /// The six icons pair by order with the six PlayerPrefs keys checked in RemoveIcon_Glass.
    /// </summary>
    public GameObject[] AdsICon_Glass;
		
		// Use this for initialization
	void Start() {
            // glass_num is reset to 0 so that no earlier choice carries over before the player
            // taps a glass.
            GameManager.Instance.glass_num = 0;
            // Two MoveTo tweens on GlassesObj, with delays of 0.1 s and 0.2 s, first send it to x
            // -652.5 and then to +652.5.
            iTween.MoveTo(GameObject.Find("GlassesObj"),iTween.Hash("x",-652.50010f,"y",0.000000f, "time", 0.4f,"delay",0.1f,"islocal", true,"easetype", iTween.EaseType.linear));
            iTween.MoveTo(GameObject.Find("GlassesObj"),iTween.Hash("x",652.500100f,"y",0.000000f, "time", 0.4f,"delay",0.2f,"islocal", true,"easetype", iTween.EaseType.linear));

        //Gui 
            canvasObj.SetActive(true);
            barObj.SetActive(true);
            RemoveIcon_Glass();

        }

    /// <summary>
    /// glass counts from 1. Values outside 1 to glassArray.Length throw when the prefab is fetched.
    /// </summary>
    public void Creat_Glass(int glass)
    {
        GameManager.Instance.glass_num = glass;
        Creat_Glass_Call();
    }
		public void Creat_Glass_Call(){
        float random_x = Random.Range(-1.67f, 1.4f);
        float random_y = Random.Range(-2.56f, -0.52f);
        GameObject holderObj;
        // The tap position is paired with screenPoint.z as depth; offset is added before the
        // conversion to world space.
        curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);

        // The glass appears under the finger: choosing glass 3 reads glassArray[2], and the clone
        // is placed at this world point with z 0.
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint + offset);


        // Any glass already there is removed. With no children, the new glass is just added.
        if (GameObject.Find("CollectGlass").transform.childCount > 0)
        {
            // The loop reads childCount on each pass, but the delayed Destroy leaves the children
            // in place, so every old glass is visited.
            for (int i = 0; i < GameObject.Find("CollectGlass").transform.childCount; i++)
            {
                // The old glass lasts another 0.15 s and stays a child until then, so a second tap
                // within that time sees two children and removes both.
                Destroy(GameObject.Find("CollectGlass").transform.GetChild(i).gameObject, 0.15f);
            }
            // Both branches create and place the glass the same way; the if decides only whether
            // old glasses are removed first.
            holderObj = Instantiate(glassArray[GameManager.Instance.glass_num - 1]);
            holderObj.transform.SetParent(GameObject.Find("CollectGlass").transform);
            holderObj.transform.position = new Vector3(curPosition.x, curPosition.y, 0);
        }
        else {
            holderObj = Instantiate(glassArray[GameManager.Instance.glass_num - 1]);
            holderObj.transform.SetParent(GameObject.Find("CollectGlass").transform);
            holderObj.transform.position = new Vector3(curPosition.x, curPosition.y, 0);
        }

        //Glass DOJump Function
        holderObj.transform.DOJump(new Vector3(0.05749275f, -0.8208416f, 0), 3f, 1, 0.5f, false).SetEase(Ease.Linear);
        // The scale goes to 1 over the same 0.5 s as the jump, so both finish together.
        iTween.ScaleTo(holderObj, iTween.Hash("x", 1f, "y", 1f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));

        // NextBtn is revealed only after a glass has been chosen, so the player cannot move on
        // with glass_num still 0.
        GameObject.Find("NextBtn").transform.position = new Vector2(2.654693f, 4.28148f);
        GameObject.Find("Glass_Sound").GetComponent<AudioSource>().Play();
        GameObject.Find("ActivitySound").GetComponent<AudioSource>().Play();
        GameObject.Find("EndParticls1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("EndParticls2").GetComponent<ParticleSystem>().Play();
    }

    #region Paused_Fun
    void Paused_Fun()
    {
        Debug.Log("Paused Fun Activate");
        iTween.ScaleTo(GameObject.Find("P_Bg"), iTween.Hash("scale", new Vector3(1f, 1f, 1f),
            "time", 0.5f, "easeType", iTween.EaseType.easeOutBack, "delay", 0.5f));

        GameObject.Find("Paused_Menu").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("P_Resume_X").GetComponent<tk2dButton>().enabled = true;
        // The GUI canvas and bar are hidden while paused and shown again in Resume_Fun.
        canvasObj.SetActive(false);
        barObj.SetActive(false);

        // Value flips the same way as in the other pause handlers: a missing key or 0 becomes 1, 1
        // becomes 2, and 2 becomes 1.
        if (PlayerPrefs.GetInt("Value", 0) == 1)
        {
            PlayerPrefs.SetInt("Value", 2);
        }
        else
        {
            PlayerPrefs.SetInt("Value", 1);
        }
    }

    //**** Resume Button  ****
    void Resume_Fun()
    {
        Debug.Log("Resume Fun Activate");
        iTween.ScaleTo(GameObject.Find("P_Bg"), iTween.Hash("scale", new Vector3(0f, 0f, 0f),
            "time", 0.5f, "easeType", iTween.EaseType.easeInBack, "delay", 0.5f));

        GameObject.Find("Paused_Menu").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("P_Resume_X").GetComponent<tk2dButton>().enabled = false;
        canvasObj.SetActive(true);
        barObj.SetActive(true);
    }

    //**** Main Menu Button  ****
    IEnumerator Home_Fun()
    {
        Debug.Log("Go to the Home Screen (MainMenu)");
        yield return new WaitForSeconds(1f);
        Application.LoadLevel("MainMenu");
    }

    //**** Back Button  ****
    IEnumerator Back_Fun()
    {
        Debug.Log("Go to the Previous Page ");
        yield return new WaitForSeconds(1f);
        Application.LoadLevel(Application.loadedLevel - 1);
    }

    //**** Reload Button  ****
    IEnumerator Restart_Fun()
    {
        Debug.Log("Reload the Current Scene ");
        yield return new WaitForSeconds(1f);
        Application.LoadLevel(Application.loadedLevel);
    }
    #endregion

    void NextButton() {
         GameObject.Find("BtnSound").GetComponent<AudioSource>().Play();
                StartCoroutine("WaitForNext");
        }
    IEnumerator WaitForNext(){
            yield return new WaitForSeconds(0.4f);
            // Level 5 is stored before the shared loading scene loads.
            GameManager.Instance.level = 5;
            Application.LoadLevel("LoadingScreen 1");
        }
    public void ShowResult(){
        
    }
    void RemoveIcon_Glass() {
        // GetInt returns 0 for a missing key, so an icon is hidden only once its glass has been
        // unlocked and the key set to 1.
        if (PlayerPrefs.GetInt("Type1_Glass1") == 1) { AdsICon_Glass[0].SetActive(false); }
        if (PlayerPrefs.GetInt("Type1_Glass4") == 1) { AdsICon_Glass[1].SetActive(false); }
        if (PlayerPrefs.GetInt("Type1_Glass5") == 1) { AdsICon_Glass[2].SetActive(false); }
        if (PlayerPrefs.GetInt("Type1_Glass7") == 1) { AdsICon_Glass[3].SetActive(false); }
        if (PlayerPrefs.GetInt("Type1_Glass9") == 1) { AdsICon_Glass[4].SetActive(false); }
        if (PlayerPrefs.GetInt("Type1_Glass11") == 1) { AdsICon_Glass[5].SetActive(false);}
    }
		void Update(){
			if(Input.GetKeyDown(KeyCode.Escape)){
				// Escape loads the previous build index at once, like Back_Fun but without its 1 s
				// wait.
				Application.LoadLevel(Application.loadedLevel - 1);
			}
		}
}
