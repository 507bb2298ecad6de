/*
 * Fills the glass with the chosen flavour, then offers the next step. Awake picks sprites from
 * GameManager.Instance.fruit_type and glass_num, which earlier steps must already have set. Start
 * brings in the jug and glass and sets the Indicator swinging. Jug_Move starts the pour and hands
 * off to WaitForFilling, which runs the rest on a fixed timer. The pause, resume, home, back and
 * restart handlers work the same way as in the other scenes. NextButton stores level 6 and loads
 * the shared loading scene.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class SceneFive : MonoBehaviour {

    /// <summary>
    /// One colour per fruit: entry fruit_type - 1 tints both particle systems, so the array needs
    /// at least as many entries as the highest fruit_type.
    /// </summary>
    public Color[] flavour_G;  
		
	void Awake(){
		// Sprite names are built from fruit_type; a value with no matching sprite name in the
		// collection leaves these layers without the intended art.
		GameObject.Find("FruitLayer").GetComponent<tk2dSprite>().SetSprite("Fruit-"+GameManager.Instance.fruit_type+"-layer-in-mixer");
		GameObject.Find("FruitLayer2").GetComponent<tk2dSprite>().SetSprite("Fruit-"+GameManager.Instance.fruit_type+"-layer-in-mixer");
		
		// Both pattern layers take the same glass_num, so they always show the same pattern.
		GameObject.Find("Pattern").GetComponent<tk2dSprite>().SetSprite("glass-pattern-"+GameManager.Instance.glass_num);
		GameObject.Find("Pattern2").GetComponent<tk2dSprite>().SetSprite("glass-pattern-"+GameManager.Instance.glass_num);
          
		GameObject.Find("GlassF_layer").GetComponent<tk2dSprite>().SetSprite("fruit-"+GameManager.Instance.fruit_type+"-layer");
        GameObject.Find("GlassF_layer2").GetComponent<tk2dSprite>().SetSprite("fruit-"+GameManager.Instance.fruit_type+"-layer");
        GameObject.Find("GlassF_Uperlayer").GetComponent<tk2dSprite>().SetSprite("fruit-"+GameManager.Instance.fruit_type+"-uper-layer");   
	}

		IEnumerator Start(){
			yield return new WaitForSeconds(0.0f);
            // The jug moves after a 0.8 s delay and the glass after 0.5 s, so the glass lands
            // first (0.5 + 0.3 = 0.8 s) just as the jug begins its 0.5 s slide.
            iTween.MoveTo(GameObject.Find("Jug2"),iTween.Hash("x",2.360000f, "y", -1.12426f, "time", 0.5f,"delay" , 0.8f,"islocal", true,"easetype", iTween.EaseType.linear));
            iTween.MoveTo(GameObject.Find("Glass"),iTween.Hash("x",-0.63f, "y", -0.72734f, "time", 0.3f,"delay" , 0.5f,"islocal", true,"easetype", iTween.EaseType.spring));
            yield return new WaitForSeconds(0.8f);
            // The 0.8 s wait matches the jug's delay; the Indicator is snapped to its start point
            // before it begins to move.
            GameObject.Find("Indicator").transform.position = new Vector2(2.254704f,-0.7019578f);
            yield return new WaitForSeconds(0.1f);

            // The pingPong loop swings the Indicator back and forth between two points until
            // something else stops it.
            iTween.MoveTo(GameObject.Find("Indicator"),iTween.Hash("x",1.588218f, "y", 0.3782108f, "time", 0.4f,"islocal", true,"easetype", iTween.EaseType.linear,"loopType",iTween.LoopType.pingPong));
        }


    public void Jug_Move()
    {
        // With fruit_type 1 this reads flavour_G[0]; a fruit_type of 0 gives index -1 and throws.
        GameObject.Find("FlavourParticls").GetComponent<ParticleSystem>().startColor = flavour_G[GameManager.Instance.fruit_type - 1];
        GameObject.Find("FlavourParticls").GetComponent<ParticleSystem>().Play();
        GameObject.Find("LiquidSound").GetComponent<AudioSource>().Play();

        // The mask rises only after a 1 s delay and then takes 5 s, so it ends 6 s after the pour
        // starts.
        iTween.MoveTo(GameObject.Find("MaskLayer"), iTween.Hash("x", -0.0004478693f, "y", 5.38f, "time", 5.0f, "delay", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));

        // WaitForFilling runs on its own clock and does not wait for the mask tween to finish.
        StartCoroutine("WaitForFilling");
    }
		IEnumerator WaitForFilling(){
			// This 5 s wait ends about 1 s before the mask tween completes, so the fruit layers
			// are squashed and the sound stops while the fill is still rising.
			yield return new WaitForSeconds(5.0f);
			//fruit get down code
                iTween.ScaleTo(GameObject.Find("FruitLayer"),iTween.Hash("x",1.000000f, "y", 0.6f, "time", 0.2f,"islocal", true,"easetype", iTween.EaseType.linear));
                // Both fruit layers are scaled to y 0.6 together, so they stay the same height.
                iTween.ScaleTo(GameObject.Find("FruitLayer2"), iTween.Hash("x", 1.000000f, "y", 0.6f, "time", 0.2f, "islocal", true, "easetype", iTween.EaseType.linear));
                GameObject.Find("LiquidSound").GetComponent<AudioSource>().Stop();
                GameObject.Find("FlavourParticls").GetComponent<ParticleSystem>().Stop();
            // Each short wait below starts the next stage of the sequence: the jug turns upright,
            // then leaves, then the glass centres and the finish effects play.
            yield return new WaitForSeconds(0.2f);
			// Jug turn
                 iTween.RotateTo(GameObject.Find("Jug2"),iTween.Hash("z",0.000000f, "time", 0.15f,"islocal", true,"easetype", iTween.EaseType.linear));
                // Partical Start Fro Glass
                GameObject.Find("GlassParticls").GetComponent<ParticleSystem>().startColor = flavour_G[GameManager.Instance.fruit_type - 1];
                GameObject.Find("GlassParticls").GetComponent<ParticleSystem>().Play();
            yield return new WaitForSeconds(0.2f);
                iTween.MoveTo(GameObject.Find("Jug2"),iTween.Hash("x",5.05f, "y",  0.93f, "time", 0.6f,"islocal", true,"easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(0.4f);
            // The glass slides to the centre while NextBtn is moved onto screen, so Next can be
            // pressed before the slide ends.
            iTween.MoveTo(GameObject.Find("Glass"),iTween.Hash("x",0.02f, "y",  -0.22f, "time", 0.3f,"islocal", true,"easetype", iTween.EaseType.linear));
            GameObject.Find("NextBtn").transform.position = new Vector2(2.629368f,4.259785f);
            GameObject.Find("ActivitySound").GetComponent<AudioSource>().Play();
            GameObject.Find("ActivityParticls").GetComponent<ParticleSystem>().Play();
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
        // Sorting order 30 draws the mask above the pause panel's layers; Resume_Fun puts it back
        // to 6.
        GameObject.Find("MaskLayer").GetComponent<Renderer>().sortingOrder = 30;

        // Each pause flips Value: a missing key or 0 becomes 1, 1 becomes 2, and 2 becomes 1 again
        // because only 1 leads to 2.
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
        // The panel shrinks to zero after 0.5 s, the reverse of the pause tween.
        iTween.ScaleTo(GameObject.Find("P_Bg"), iTween.Hash("scale", new Vector3(0f, 0f, 0f),
            "time", 0.5f, "easeType", iTween.EaseType.easeInBack, "delay", 0.5f));

        GameObject.Find("Paused_Menu").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("P_Resume_X").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("MaskLayer").GetComponent<Renderer>().sortingOrder = 6;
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
        // Going back loads the build index just before this scene, so it depends on the order of
        // scenes in the build.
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
            // Level 6 is stored before the shared loading scene loads.
            GameManager.Instance.level = 6;
            Application.LoadLevel("LoadingScreen 1");
        }
	void Update(){
		if(Input.GetKeyDown(KeyCode.Escape)){
			// Escape does the same as Back_Fun but at once, with no delay or sound.
			Application.LoadLevel(Application.loadedLevel - 1);
		}
	}
}
