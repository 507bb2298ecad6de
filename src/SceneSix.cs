/*
 * Runs the cream-filling step of a dessert scene. It dresses the glass from the fruit and glass
 * choices held on GameManager, then lets the player pick a machine flavour and grows the cream
 * until it reaches full size. Machine_Flavours stores machine_flvrs and slides the machine in.
 * Cream_Filling and Cream_FillingUp switch the shared fillingChek flag, which Update reads each
 * frame; when the cream reaches scale 1, Update plays the finish effects and brings in the next
 * button. canvasbol records whether the flavour canvas may come back after a pause, and the other
 * coroutines wait before loading another scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class SceneSix : MonoBehaviour {

    /// <summary>
    /// Particle colours indexed by machine flavour minus one, so flavour 1 uses element 0. The
    /// array needs as many entries as the highest flavour passed to Machine_Flavours.
    /// </summary>
    public Color[] creamColor;
    public GameObject panelObj;
    public GameObject canvasObj;

    void Awake()
    {

        // Sprite names are built from the stored choices, e.g. fruit_type 3 gives "fruit-3-layer",
        // so every possible value needs a matching sprite in the collection.
        GameObject.Find("FruitLayer").GetComponent<tk2dSprite>().SetSprite("fruit-" + GameManager.Instance.fruit_type + "-layer");

        GameObject.Find("Fruit_UperLayer").GetComponent<tk2dSprite>().SetSprite("fruit-" + GameManager.Instance.fruit_type + "-uper-layer");

        GameObject.Find("Pattern").GetComponent<tk2dSprite>().SetSprite("glass-pattern-" + GameManager.Instance.glass_num);

    }
    void Start()
    {

        // Clears flavour and filling state left from an earlier visit, so Update does not grow the
        // cream before a flavour is chosen.
        GameManager.Instance.machine_flvrs = 0;
        GameManager.Instance.fillingChek = false;

        iTween.MoveTo(GameObject.Find("M_Container"), iTween.Hash("x", -668f, "y", 5f, "time", 0.6f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
        // This move starts at 0.8 s, after the first one has finished at 0.7 s, so the container
        // goes left and then back right instead of the two moves fighting.
        iTween.MoveTo(GameObject.Find("M_Container"), iTween.Hash("x", 668f, "y", 5f, "time", 0.6f, "delay", 0.8f, "islocal", true, "easetype", iTween.EaseType.linear));

        // Stays true until a flavour is chosen; Resume_Fun reads it to decide whether the canvas
        // returns after a pause.
        GameManager.Instance.canvasbol = true;

        panelObj.SetActive(true);
        canvasObj.SetActive(true);
    }

    /// <summary>
    /// m_flvrs is expected to start at 1, because Cream_Filling uses it minus one as an index into
    /// creamColor and every sprite name below embeds it.
    /// </summary>
    public void Machine_Flavours(int m_flvrs)
    {

        GameManager.Instance.machine_flvrs = m_flvrs;
        GameObject.Find("M_SlctSound").GetComponent<AudioSource>().Play();

        GameObject.Find("IceCream").GetComponent<tk2dSprite>().SetSprite("fruit-" + GameManager.Instance.machine_flvrs + "-cream");
        GameObject.Find("M_Handle").GetComponent<tk2dSprite>().SetSprite("fruit-" + GameManager.Instance.machine_flvrs + "-machine-handle-1");
        GameObject.Find("F_Icon").GetComponent<tk2dSprite>().SetSprite("fruit-" + GameManager.Instance.machine_flvrs + "-icon");
        GameObject.Find("Machine").GetComponent<tk2dSprite>().SetSprite("fruit-" + GameManager.Instance.machine_flvrs + "-machine");

        // Cleared so that resuming from the pause menu keeps the flavour canvas hidden once a
        // choice has been made.
        GameManager.Instance.canvasbol = false;

        StartCoroutine("WaitForMachine");
    }
    IEnumerator WaitForMachine()
    {

        yield return new WaitForSeconds(0.1f);

        iTween.MoveTo(GameObject.Find("Machine"), iTween.Hash("x", 0f, "y", 3.38f, "time", 0.1f, "islocal", true, "easetype", iTween.EaseType.spring));


        yield return new WaitForSeconds(0.1f);

        // Uses the same place that Cream_FillingUp returns the indicator to, the resting spot
        // between fills.
        GameObject.Find("Indicator").transform.position = new Vector2(0.971024f, 2.822793f);
        panelObj.SetActive(false);


    }

    /// <summary>
    /// Precondition: Machine_Flavours has run with a value of 1 or more; with machine_flvrs still 0
    /// from Start, creamColor would be read at index -1.
    /// </summary>
    void Cream_Filling()
    {

        // While this stays true, Update adds 0.005 to the cream's scale on every frame.
        GameManager.Instance.fillingChek = true;

        GameObject.Find("FillingSound").GetComponent<AudioSource>().Play();
        GameObject.Find("CreamParticls").GetComponent<ParticleSystem>().startColor = creamColor[GameManager.Instance.machine_flvrs - 1];
        GameObject.Find("CreamParticls").GetComponent<ParticleSystem>().Play();

        GameObject.Find("M_Handle").GetComponent<tk2dSprite>().SetSprite("fruit-" + GameManager.Instance.machine_flvrs + "-machine-handle-2");
        GameObject.Find("Indicator").transform.position = new Vector2(6.202855f, 2.017897f);
    }

    /// <summary>
    /// Clearing fillingChek freezes the cream at its current size, and the next Cream_Filling
    /// continues from that size rather than from the start.
    /// </summary>
    void Cream_FillingUp()
    {

        GameObject.Find("CreamParticls").GetComponent<ParticleSystem>().Stop();

        GameObject.Find("M_Handle").GetComponent<tk2dSprite>().SetSprite("fruit-" + GameManager.Instance.machine_flvrs + "-machine-handle-1");

        GameObject.Find("FillingSound").GetComponent<AudioSource>().Stop();
        GameObject.Find("Indicator").transform.position = new Vector2(0.971024f, 2.822793f);

        GameManager.Instance.fillingChek = false;

    }

    void Paused_Fun()
    {

        Debug.Log("Paused Fun Activate");

        iTween.ScaleTo(GameObject.Find("P_Bg"), iTween.Hash("scale", new Vector3(1.0f, 1.0f, 1.0f), "time", 0.5f, "easeType", iTween.EaseType.easeOutBack, "delay", 0.5f));

        GameObject.Find("Paused_Menu").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("P_Resume_X").GetComponent<tk2dButton>().enabled = true;

        canvasObj.SetActive(false);

        // Flips the stored "Value" between 1 and 2. GetInt returns 0 for a missing key, so the
        // first pause with nothing saved stores 1.
        if (PlayerPrefs.GetInt("Value") == 1)
        {
            PlayerPrefs.SetInt("Value", 2);
        }
        else
        {
            PlayerPrefs.SetInt("Value", 1);
        }
    }

    void Resume_Fun()
    {

        Debug.Log("Resume Fun Activate");
        iTween.ScaleTo(GameObject.Find("P_Bg"), iTween.Hash("scale", new Vector3(0.0f, 0.0f, 0.0f), "time", 0.5f, "easeType", iTween.EaseType.easeInBack, "delay", 0.5f));

        GameObject.Find("Paused_Menu").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("P_Resume_X").GetComponent<tk2dButton>().enabled = false;

        // The canvas comes back only while canvasbol is true, that is, before Machine_Flavours has
        // run.
        if (GameManager.Instance.canvasbol)
        {
            canvasObj.SetActive(true);
        }
        else
        {
            canvasObj.SetActive(false);
        }

    }

    IEnumerator Home_Fun()
    {

        Debug.Log("Go to the Home Screen (MainMenu)");
        yield return new WaitForSeconds(1.0f);
        Application.LoadLevel("MainMenu");
    }

    IEnumerator Back_Fun()
    {
        Debug.Log("Go to the Previous Page ");
        yield return new WaitForSeconds(1.0f);
        // Loads the scene whose build index is one below the current one.
        Application.LoadLevel(Application.loadedLevel - 1);
    }

    IEnumerator Restart_Fun()
    {
        Debug.Log("Reload the Current Scene ");
        yield return new WaitForSeconds(1.0f);
        Application.LoadLevel(Application.loadedLevel);
    }

    void NextButton()
    {

        GameObject.Find("BtnSound").GetComponent<AudioSource>().Play();

        StartCoroutine("WaitForNext");
    }

    IEnumerator WaitForNext()
    {

        yield return new WaitForSeconds(0.4f);
        // Records 7 in GameManager.level before switching, 0.4 s after the button sound started.
        GameManager.Instance.level = 7;
        Application.LoadLevel("LoadingScreen 1");
    }

    // Update is called once per frame
    void Update()
    {

        // Growth is per frame, so its speed follows the frame rate: from a scale of 0.5 it takes
        // 100 frames to reach 1.0.
        if (GameManager.Instance.fillingChek)
        {
            GameObject.Find("IceCream").transform.localScale = new Vector2(GameObject.Find("IceCream").transform.localScale.x + 0.005f, GameObject.Find("IceCream").transform.localScale.y + 0.005f);

            // Only y is tested; x grows by the same step, so the two stay in step.
            if (GameObject.Find("IceCream").transform.localScale.y >= 1.0f)
            {

                GameObject.Find("CreamParticls").GetComponent<ParticleSystem>().Stop();

                iTween.MoveTo(GameObject.Find("Machine"), iTween.Hash("x", 0f, "y", 6.77f, "time", 0.2f, "delay", 0.2f, "islocal", true, "easetype", iTween.EaseType.linear));
                iTween.MoveTo(GameObject.Find("Glass"), iTween.Hash("x", 0f, "y", -0.98f, "time", 0.2f, "delay", 0.3f, "islocal", true, "easetype", iTween.EaseType.linear));
                iTween.ScaleTo(GameObject.Find("Glass"), iTween.Hash("x", 1f, "y", 1f, "time", 0.2f, "delay", 0.3f, "islocal", true, "easetype", iTween.EaseType.spring));

                GameObject.Find("NextBtn").transform.position = new Vector2(2.52f, 2.5f);

                GameObject.Find("Indicator").transform.position = new Vector2(6.202855f, 2.017897f);

                GameObject.Find("FillingSound").GetComponent<AudioSource>().Stop();
                GameObject.Find("ActivitySound").GetComponent<AudioSource>().Play();
                GameObject.Find("ActivityParticls").GetComponent<ParticleSystem>().Play();

                GameObject.Find("EndParticls1").GetComponent<ParticleSystem>().Play();
                GameObject.Find("EndParticls2").GetComponent<ParticleSystem>().Play();

                // Clearing the flag makes this finish block run once; later frames skip both
                // growth and the check.
                GameManager.Instance.fillingChek = false;


            }
        }


    }
}
