/*
 * Runs the blender step: milk and the chosen fruit are added, then blending fades the fruit layer
 * in over the milk layer until it is opaque. Awake shrinks the selected fruit according to
 * GameManager.fruit_type, and Start brings the milk bottle in with the mixer button disabled.
 * MilkDrop and FruitsDrop each run a timed coroutine of tweens, sounds and particles, and the
 * fruit coroutine is what enables the mixer button. Mixer_Button sets the shared blendrShake flag;
 * Update reads it each frame to advance the fade and, when the fade finishes, brings in the next
 * button. Indicator is moved to a new place at each stage.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class SceneThree : MonoBehaviour {

    void Awake()
    {

        // The sprite name embeds fruit_type, e.g. 3 gives "Fruit-3-layer-in-mixer".
        GameObject.Find("FruitLayer").GetComponent<tk2dSprite>().SetSprite("Fruit-" + GameManager.Instance.fruit_type + "-layer-in-mixer");

        // At most one branch matches, for fruit_type 1 to 9; any other value shrinks no fruit. The
        // 0.01 s tween makes the scale change effectively immediate.
        if (GameManager.Instance.fruit_type == 1)
        {
            iTween.ScaleTo(GameObject.Find("Apple"), iTween.Hash("x", 0.8f, "y", 0.8f, "time", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
        if (GameManager.Instance.fruit_type == 2)
        {
            iTween.ScaleTo(GameObject.Find("Banana"), iTween.Hash("x", 0.8f, "y", 0.8f, "time", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
        if (GameManager.Instance.fruit_type == 3)
        {
            iTween.ScaleTo(GameObject.Find("Blueberry"), iTween.Hash("x", 0.8f, "y", 0.8f, "time", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
        if (GameManager.Instance.fruit_type == 4)
        {
            iTween.ScaleTo(GameObject.Find("Chocolate"), iTween.Hash("x", 0.8f, "y", 0.8f, "time", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
        if (GameManager.Instance.fruit_type == 5)
        {
            iTween.ScaleTo(GameObject.Find("Mango"), iTween.Hash("x", 0.8f, "y", 0.8f, "time", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
        if (GameManager.Instance.fruit_type == 6)
        {
            iTween.ScaleTo(GameObject.Find("Orange"), iTween.Hash("x", 0.8f, "y", 0.8f, "time", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
        if (GameManager.Instance.fruit_type == 7)
        {
            iTween.ScaleTo(GameObject.Find("Peach"), iTween.Hash("x", 0.8f, "y", 0.8f, "time", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
        if (GameManager.Instance.fruit_type == 8)
        {
            iTween.ScaleTo(GameObject.Find("Raspberry"), iTween.Hash("x", 0.8f, "y", 0.8f, "time", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }
        if (GameManager.Instance.fruit_type == 9)
        {
            iTween.ScaleTo(GameObject.Find("Strawberry"), iTween.Hash("x", 0.8f, "y", 0.8f, "time", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));
        }

    }

    IEnumerator Start()
    {
        // A blend left running by going back would otherwise finish this visit's blend.
        GameManager.Instance.blendrShake = false;

        // Even a zero-second wait suspends the coroutine, so the steps below run no earlier than
        // the next frame.
        yield return new WaitForSeconds(0.0f);

        GameObject.Find("Milk_Bottle").transform.DOJump(new Vector3(1.910f, -0.1880667f, 0), 2, 1, 0.7f).SetEase(Ease.Linear);
        // The button stays disabled until WaitForFruits enables it, so blending cannot start
        // before both ingredients are in.
        GameObject.Find("Mixer_Btn").GetComponent<tk2dButton>().enabled = false;

        // 0.7 s matches the jump's duration, so the indicator appears once the bottle has landed.
        yield return new WaitForSeconds(0.7f);

        GameObject.Find("Indicator").transform.position = new Vector2(2.378028f, -0.2854395f);


        yield return new WaitForSeconds(0.1f);

        // The pingPong loop never ends by itself; it runs until iTween.Stop is called on
        // Indicator, as both drop coroutines do.
        iTween.MoveTo(GameObject.Find("Indicator"), iTween.Hash("x", -0.2160244f, "y", 0.9082835f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong));

    }

    public void MilkDrop()
    {

        GameObject.Find("MilkSound").GetComponent<AudioSource>().Play();

        // MilkDrop returns at once; the pour runs in WaitForMilk over about 5.3 s (0.1 + 0.1 + 3.5
        // + 0.5 + 0.5 + 0.5 + 0.1).
        StartCoroutine("WaitForMilk");

    }

    IEnumerator WaitForMilk()
    {

        yield return new WaitForSeconds(0.1f);

        iTween.ScaleTo(GameObject.Find("MilkLayer"), iTween.Hash("x", 1f, "y", 1f, "time", 0.01f, "islocal", true, "easetype", iTween.EaseType.linear));

        yield return new WaitForSeconds(0.1f);

        GameObject.Find("MilkLayer").GetComponent<tk2dSpriteAnimator>().Play();

        // The milk pours for 3.5 s before its particles and sound are stopped.
        yield return new WaitForSeconds(3.5f);

        GameObject.Find("MilkParticls1").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("MilkSound").GetComponent<AudioSource>().Stop();

        GameObject.Find("ActivitySound").GetComponent<AudioSource>().Play();
        GameObject.Find("ActivityParticls").GetComponent<ParticleSystem>().Play();


        iTween.RotateTo(GameObject.Find("Milk_Bottle"), iTween.Hash("z", -0f, "time", 0.15f, "islocal", true, "easetype", iTween.EaseType.linear));

        // Raising sortingOrder to 11 changes which sprites draw over the milk layer from here on.
        GameObject.Find("MilkLayer").GetComponent<Renderer>().sortingOrder = 11;

        yield return new WaitForSeconds(0.5f);

        iTween.MoveTo(GameObject.Find("Milk_Bottle"), iTween.Hash("x", 4.67f, "y", 1.31888f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));

        yield return new WaitForSeconds(0.5f);

        GameObject.Find("Bowl").transform.DOJump(new Vector3(1.472876f, -1.135749f, 0), 2, 1, 0.7f).SetEase(Ease.Linear);

        yield return new WaitForSeconds(0.5f);

        // The looping move would overwrite the new place, so it is stopped first.
        iTween.Stop(GameObject.Find("Indicator"), "MoveTo");
        GameObject.Find("Indicator").transform.position = new Vector2(2.282983f, -1.069655f);

        yield return new WaitForSeconds(0.1f);

        iTween.MoveTo(GameObject.Find("Indicator"), iTween.Hash("x", 0.01293397f, "y", 1.003947f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong));

    }

    public void FruitsDrop()
    {

        GameObject.Find("ItemDropSound").GetComponent<AudioSource>().Play();

        // As with MilkDrop, the caller returns at once and WaitForFruits drives the sequence over
        // about 5.5 s.
        StartCoroutine("WaitForFruits");

    }

    IEnumerator WaitForFruits()
    {

        yield return new WaitForSeconds(3.0f);

        GameObject.Find("ItemDropSound").GetComponent<AudioSource>().Stop();

        // Stops the particle system numbered by fruit_type, e.g. 4 stops FruitParticls4; a value
        // outside 1 to 9 stops none.
        if (GameManager.Instance.fruit_type == 1)
        {
            GameObject.Find("FruitParticls1").GetComponent<ParticleSystem>().Stop();
        }
        if (GameManager.Instance.fruit_type == 2)
        {
            GameObject.Find("FruitParticls2").GetComponent<ParticleSystem>().Stop();
        }
        if (GameManager.Instance.fruit_type == 3)
        {
            GameObject.Find("FruitParticls3").GetComponent<ParticleSystem>().Stop();
        }
        if (GameManager.Instance.fruit_type == 4)
        {
            GameObject.Find("FruitParticls4").GetComponent<ParticleSystem>().Stop();
        }
        if (GameManager.Instance.fruit_type == 5)
        {
            GameObject.Find("FruitParticls5").GetComponent<ParticleSystem>().Stop();
        }
        if (GameManager.Instance.fruit_type == 6)
        {
            GameObject.Find("FruitParticls6").GetComponent<ParticleSystem>().Stop();
        }
        if (GameManager.Instance.fruit_type == 7)
        {
            GameObject.Find("FruitParticls7").GetComponent<ParticleSystem>().Stop();
        }
        if (GameManager.Instance.fruit_type == 8)
        {
            GameObject.Find("FruitParticls8").GetComponent<ParticleSystem>().Stop();
        }
        if (GameManager.Instance.fruit_type == 9)
        {
            GameObject.Find("FruitParticls9").GetComponent<ParticleSystem>().Stop();
        }

        yield return new WaitForSeconds(0.2f);

        iTween.RotateTo(GameObject.Find("Bowl"), iTween.Hash("z", -0f, "time", 0.15f, "islocal", true, "easetype", iTween.EaseType.linear));

        yield return new WaitForSeconds(0.5f);

        GameObject.Find("ActivitySound").GetComponent<AudioSource>().Play();
        GameObject.Find("ActivityParticls").GetComponent<ParticleSystem>().Play();

        iTween.MoveTo(GameObject.Find("Bowl"), iTween.Hash("x", 5.69f, "y", 1.31888f, "time", 0.4f, "islocal", true, "easetype", iTween.EaseType.linear));

        iTween.MoveTo(GameObject.Find("Jug_Top"), iTween.Hash("x", 0.01155353f, "y", 3.467004f, "time", 0.4f, "islocal", true, "easetype", iTween.EaseType.spring));

        // The 1.1 s wait lets the 0.4 s bowl and jug moves finish before the mixer base moves.
        yield return new WaitForSeconds(1.1f);

        iTween.MoveTo(GameObject.Find("Mixer_Base"), iTween.Hash("x", -0.11f, "y", -1.05f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));

        yield return new WaitForSeconds(0.3f);

        // The loop is stopped as in WaitForMilk; from here the indicator stays still at its new
        // place until Mixer_Button moves it.
        iTween.Stop(GameObject.Find("Indicator"), "MoveTo");
        GameObject.Find("Indicator").transform.position = new Vector2(0.7332386f, -1.593513f);

        // This is the only place the button is enabled, so Mixer_Button can run only after the
        // whole fruit sequence.
        GameObject.Find("Mixer_Btn").GetComponent<tk2dButton>().enabled = true;
    }

    void Mixer_Button()
    {
        GameManager.Instance.blendrShake = true;
        GameObject.Find("Mixer_Btn").GetComponent<tk2dSprite>().SetSprite("button-on");
        // Disabling its own button at once means a second press cannot start the looping squash
        // tweens again; blending then proceeds entirely in Update.
        GameObject.Find("Mixer_Btn").GetComponent<tk2dButton>().enabled = false;

        // Both layers squash between full scale and 0.85 height in a looping spring; Update stops
        // the loop when blending ends.
        iTween.ScaleTo(GameObject.Find("FruitLayer"), iTween.Hash("x", 1.0f, "y", 0.85f, "time", 0.2f, "islocal", true, "easetype", iTween.EaseType.spring, "loopType", iTween.LoopType.pingPong));
        iTween.ScaleTo(GameObject.Find("MilkLayer"), iTween.Hash("x", 1.0f, "y", 0.85f, "time", 0.2f, "islocal", true, "easetype", iTween.EaseType.spring, "loopType", iTween.LoopType.pingPong));

        GameObject.Find("BlenderSound").GetComponent<AudioSource>().Play();
        GameObject.Find("Indicator").transform.position = new Vector2(5.45f, -1.069655f);
    }

    void NextButton()
    {

        GameObject.Find("BtnSound").GetComponent<AudioSource>().Play();

        StartCoroutine("WaitForNext");
    }

    IEnumerator WaitForNext()
    {
        yield return new WaitForSeconds(0.4f);
        GameManager.Instance.level = 4;

        Application.LoadLevel("LoadingScreen 1");
    }

    // Update is called once per frame
    void Update()
    {

        // GetKeyDown is true only on the frame the key goes down, so a held key goes back one
        // scene only.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel(Application.loadedLevel - 1);
        }

        // The fade moves 0.005 alpha per frame, so it depends on the frame rate: from alpha 0 the
        // fruit layer needs 200 frames, about 3.3 s at 60 fps. Each new Color also sets the
        // layers' RGB to white.
        if (GameManager.Instance.blendrShake)
        {

            GameObject.Find("FruitLayer").transform.GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, (GameObject.Find("FruitLayer").transform.GetComponent<tk2dSprite>().color.a) + 0.005f);
            GameObject.Find("MilkLayer").transform.GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, (GameObject.Find("MilkLayer").transform.GetComponent<tk2dSprite>().color.a) - 0.005f);

            // The end test reads only the fruit layer's alpha; the milk layer's alpha plays no
            // part in when blending stops.
            if (GameObject.Find("FruitLayer").transform.GetComponent<tk2dSprite>().color.a >= 1.0f)
            {
                GameObject.Find("Mixer_Btn").GetComponent<tk2dSprite>().SetSprite("button-off");

                // Stopping by "ScaleTo" ends only the looping squash; FruitLayer then gets a short
                // tween back to full size.
                iTween.Stop(GameObject.Find("FruitLayer"), "ScaleTo");
                iTween.Stop(GameObject.Find("MilkLayer"), "ScaleTo");

                iTween.ScaleTo(GameObject.Find("FruitLayer"), iTween.Hash("x", 1.0f, "y", 1.0f, "time", 0.1f, "delay", 0.15f, "islocal", true, "easetype", iTween.EaseType.linear));

                GameObject.Find("BlenderSound").GetComponent<AudioSource>().Stop();
                GameObject.Find("ActivitySound").GetComponent<AudioSource>().Play();
                GameObject.Find("ActivityParticls").GetComponent<ParticleSystem>().Play();

                GameObject.Find("EndParticls1").GetComponent<ParticleSystem>().Play();
                GameObject.Find("EndParticls2").GetComponent<ParticleSystem>().Play();


                GameObject.Find("NextBtn").transform.position = new Vector2(2.55f, 4.0f);

                // Clearing the flag stops the fade and makes this completion block run only once.
                GameManager.Instance.blendrShake = false;
            }
        }


    }
}
