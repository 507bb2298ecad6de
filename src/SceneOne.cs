/*
 * Runs one fruit-cutting activity. Start clears the shared counters on GameManager.Instance, and
 * the player then picks one of nine fruits. That choice shows the matching fruit, moves the knife
 * into place and points the knife button at one of nine *_Cutting methods by name. Each knife tap
 * increments GameManager.Instance.cutCount, nudges the knife and starts a coroutine that reads the
 * count once and, after a short wait, plays that stage's slice; five fruits take three taps and
 * four take one. The last stage tips the cutting board, drops the pieces into Bowl_Front and
 * brings NextBtn on screen, while pause, resume, home, back, restart and next handlers toggle
 * menus or load scenes.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// Apart from the objects held in its fields, every scene object this class drives is looked up
/// with GameObject.Find by exact name at the moment of use. Find returns only active objects and
/// gives null when none matches, so each named object must exist, be active and keep its name when
/// its line runs. Otherwise the chained GetComponent or transform access right after the Find call
/// throws.
/// </summary>
public class SceneOne : MonoBehaviour
{
    /// <summary>
    /// Hidden by Paused_Fun. Resume_Fun shows it again only while GameManager.Instance.canvasbol is
    /// true, which holds from Start until a fruit is selected.
    /// </summary>
    public GameObject canvasObj;
    /// <summary>
    /// Indexed by fruit_type minus one: type 1 shows fruits[0] and type 9 shows fruits[8]. Each of
    /// the nine cases in Select_Fruit_Call writes all nine slots, so the array needs at least nine
    /// entries or the first selection throws an index error.
    /// </summary>
    public GameObject[] fruits;

    /// <summary>
    /// Shown in Start and hidden by the first knife tap in any *_Cutting method, so it is visible
    /// only before cutting begins.
    /// </summary>
    public GameObject panelObj;
    /// <summary>
    /// Read only in RemoveIcon_Fruit_C, where index 0, 1, 2 and 3 pair with the PlayerPrefs keys
    /// ending C4, C6, C8 and C9. An element is touched only when its key holds 1, so the array
    /// needs four entries only if all four keys can be set.
    /// </summary>
    public GameObject[] AdsICon_Fruit_C;

    /// <summary>
    /// cutCount and fruit_type live on the GameManager singleton, outside this component, so they
    /// are cleared here on every scene start. Without this reset, a restarted scene would keep the
    /// old count. The tap branches match only 1 to 3, so a leftover count of 3 or more would make
    /// every later tap do nothing visible.
    /// </summary>
    void Start()
    {
        // Zero means no tap yet, so the first tap in any *_Cutting method raises it to 1 and runs
        // stage 1.
        GameManager.Instance.cutCount = 0;
        // Zero matches no case in Select_Fruit_Call, so until a fruit button is pressed no fruit
        // is chosen.
        GameManager.Instance.fruit_type = 0;

        // Shown here regardless of its state in the scene file; each *_Cutting method hides it
        // again.
        panelObj.SetActive(true);

        // Two MoveTo tweens are started on FruitesContainer in the same frame, each lasting 0.2 s
        // in local space, with x targets of -527.2005 and 527.2005 and y 0.
        iTween.MoveTo(GameObject.Find("FruitesContainer"), iTween.Hash(
            "x", -527.2005f,
            "y", 0f,
            "time", 0.2f,
            "islocal", true,
            "easetype", iTween.EaseType.linear));

        // This second call targets the opposite x; both tweens are already queued before Start
        // returns.
        iTween.MoveTo(GameObject.Find("FruitesContainer"), iTween.Hash(
            "x", 527.2005f,
            "y", 0f,
            "time", 0.2f,
            "islocal", true,
            "easetype", iTween.EaseType.linear));

        // True means the selection canvas may be shown after a pause; Select_Fruit_Call sets it
        // false as soon as any fruit is chosen.
        GameManager.Instance.canvasbol = true;

        // Runs once per scene start, so PlayerPrefs flags set while this scene is open take effect
        // only after the scene is loaded again.
        RemoveIcon_Fruit_C();
    }

    /// <summary>
    /// Public entry point for the fruit buttons. It stores the choice on GameManager first because
    /// Select_Fruit_Call reads the type from there, not from a parameter. Valid values are 1 to 9.
    /// Any other value still plays the selection sound and clears canvasbol, but it shows no fruit
    /// and leaves the knife's previous ActionUp in place.
    /// </summary>
    public void Select_Fruit(int fruit_types)
    {
        GameManager.Instance.fruit_type = fruit_types;
        // Must come after the store above, or the switch would act on the previous type.
        Select_Fruit_Call();
    }

    /// <summary>
    /// Applies whatever type GameManager currently holds. Each case activates exactly one of
    /// fruits[0..8] and deactivates the other eight, tweens the knife in local space to that
    /// fruit's start position, and sets the knife button's ActionUp to the method that handles taps
    /// for that fruit. Calling it twice with the same type only restarts the knife tween and the
    /// sound.
    /// </summary>
    public void Select_Fruit_Call()
    {
        // Worked example: type 4 leaves only fruits[3] active, moves the knife to (-0.7016583,
        // -0.9242868) over 0.1 s and sets ActionUp to Chocolate_Cutting.
        switch (GameManager.Instance.fruit_type) {
        case 1:
            // The active slot is always index = case value minus one; the other eight
            // SetActive(false) calls in each case keep a previously chosen fruit from staying
            // visible.
            fruits [0].SetActive(true);
            fruits [1].SetActive(false);
            fruits [2].SetActive(false);
            fruits [3].SetActive(false);
            fruits [4].SetActive(false);
            fruits [5].SetActive(false);
            fruits [6].SetActive(false);
            fruits [7].SetActive(false);
            fruits [8].SetActive(false);
            // The apple's knife approach takes 0.4 s; most other fruits use 0.1 s or 0.01 s, and
            // nothing waits for the tween before the case ends.
            iTween.MoveTo(GameObject.Find("Knife"), iTween.Hash(
                "x", -0.26f,
                "y", -1.09845f,
                "time", 0.4f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));
            // tk2dButton calls its ActionUp target by method name string. The value must therefore
            // spell a method of this class exactly, so renaming Apple_Cutting without changing
            // this string cuts the knife off from it. The same holds for each case below.
            GameObject.Find("Knife").GetComponent<tk2dButton>().ActionUp = "Apple_Cutting";
            break;
        case 2:
            fruits [0].SetActive(false);
            fruits [1].SetActive(true);
            fruits [2].SetActive(false);
            fruits [3].SetActive(false);
            fruits [4].SetActive(false);
            fruits [5].SetActive(false);
            fruits [6].SetActive(false);
            fruits [7].SetActive(false);
            fruits [8].SetActive(false);
            iTween.MoveTo(GameObject.Find("Knife"), iTween.Hash(
                "x", -0.009913445f,
                "y", -1.388873f,
                "time", 0.1f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));
            // Type 2 wires taps to the three-stage banana handler.
            GameObject.Find("Knife").GetComponent<tk2dButton>().ActionUp = "Banana_Cutting";
            break;
        case 3:
            fruits [0].SetActive(false);
            fruits [1].SetActive(false);
            fruits [2].SetActive(true);
            fruits [3].SetActive(false);
            fruits [4].SetActive(false);
            fruits [5].SetActive(false);
            fruits [6].SetActive(false);
            fruits [7].SetActive(false);
            fruits [8].SetActive(false);
            iTween.MoveTo(GameObject.Find("Knife"), iTween.Hash(
                "x", -0.8361082f,
                "y", -0.9496375f,
                "time", 0.1f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));
            // Type 3 wires taps to the one-stage blueberry handler; its string uses the BluBerry
            // spelling of the method name.
            GameObject.Find("Knife").GetComponent<tk2dButton>().ActionUp = "BluBerry_Cutting";
            break;
        case 4:
            fruits [0].SetActive(false);
            fruits [1].SetActive(false);
            fruits [2].SetActive(false);
            fruits [3].SetActive(true);
            fruits [4].SetActive(false);
            fruits [5].SetActive(false);
            fruits [6].SetActive(false);
            fruits [7].SetActive(false);
            fruits [8].SetActive(false);
            iTween.MoveTo(GameObject.Find("Knife"), iTween.Hash(
                "x", -0.7016583f,
                "y", -0.9242868f,
                "time", 0.1f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));
            // Type 4 wires taps to the one-stage chocolate handler.
            GameObject.Find("Knife").GetComponent<tk2dButton>().ActionUp = "Chocolate_Cutting";
            break;
        case 5:
            fruits [0].SetActive(false);
            fruits [1].SetActive(false);
            fruits [2].SetActive(false);
            fruits [3].SetActive(false);
            fruits [4].SetActive(true);
            fruits [5].SetActive(false);
            fruits [6].SetActive(false);
            fruits [7].SetActive(false);
            fruits [8].SetActive(false);
            iTween.MoveTo(GameObject.Find("Knife"), iTween.Hash(
                "x", 0.1555457f,
                "y", -0.8000919f,
                "time", 0.1f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));
            // Type 5 wires taps to the three-stage mango handler.
            GameObject.Find("Knife").GetComponent<tk2dButton>().ActionUp = "Mango_Cutting";
            break;
        case 6:
            fruits [0].SetActive(false);
            fruits [1].SetActive(false);
            fruits [2].SetActive(false);
            fruits [3].SetActive(false);
            fruits [4].SetActive(false);
            fruits [5].SetActive(true);
            fruits [6].SetActive(false);
            fruits [7].SetActive(false);
            fruits [8].SetActive(false);
            iTween.MoveTo(GameObject.Find("Knife"), iTween.Hash(
                "x", 0.1058363f,
                "y", -0.6509633f,
                "time", 0.1f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));
            // Type 6 wires taps to the three-stage orange handler.
            GameObject.Find("Knife").GetComponent<tk2dButton>().ActionUp = "Orange_Cutting";
            break;
        case 7:
            fruits [0].SetActive(false);
            fruits [1].SetActive(false);
            fruits [2].SetActive(false);
            fruits [3].SetActive(false);
            fruits [4].SetActive(false);
            fruits [5].SetActive(false);
            fruits [6].SetActive(true);
            fruits [7].SetActive(false);
            fruits [8].SetActive(false);
            // Peach, raspberry and strawberry place the knife with a 0.01 s tween, which is close
            // to a jump.
            iTween.MoveTo(GameObject.Find("Knife"), iTween.Hash(
                "x", 0.05679107f,
                "y", -1.028509f,
                "time", 0.01f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));
            // Type 7 wires taps to the three-stage peach handler.
            GameObject.Find("Knife").GetComponent<tk2dButton>().ActionUp = "Peach_Cutting";
            break;
        case 8:
            fruits [0].SetActive(false);
            fruits [1].SetActive(false);
            fruits [2].SetActive(false);
            fruits [3].SetActive(false);
            fruits [4].SetActive(false);
            fruits [5].SetActive(false);
            fruits [6].SetActive(false);
            fruits [7].SetActive(true);
            fruits [8].SetActive(false);
            iTween.MoveTo(GameObject.Find("Knife"), iTween.Hash(
                "x", -0.7319103f,
                "y", -0.6096541f,
                "time", 0.01f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));
            // Type 8 uses the Respberry spelling, which must match Respberry_Cutting below.
            GameObject.Find("Knife").GetComponent<tk2dButton>().ActionUp = "Respberry_Cutting";
            break;
        case 9:
            fruits [0].SetActive(false);
            fruits [1].SetActive(false);
            fruits [2].SetActive(false);
            fruits [3].SetActive(false);
            fruits [4].SetActive(false);
            fruits [5].SetActive(false);
            fruits [6].SetActive(false);
            fruits [7].SetActive(false);
            fruits [8].SetActive(true);
            iTween.MoveTo(GameObject.Find("Knife"), iTween.Hash(
                "x", -0.7714127f,
                "y", -0.5642648f,
                "time", 0.01f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));
            // Type 9 wires taps to the one-stage strawberry handler.
            GameObject.Find("Knife").GetComponent<tk2dButton>().ActionUp = "Strawberry_Cutting";
            break;
        // Unknown types reach the shared tail below, so they still play the sound and clear
        // canvasbol.
        default:
            break;
        }
        // Played for every call, including the default case.
        GameObject.Find("F_Slct_Sound").GetComponent<AudioSource>().Play();
        // Once cleared, a pause followed by a resume keeps canvasObj hidden for the rest of the
        // scene.
        GameManager.Instance.canvasbol = false;
    }

    /// <summary>
    /// Handles knife taps while ActionUp is Apple_Cutting. Each tap raises the shared count first,
    /// so the first tap sees 1. Taps 1 to 3 each send the knife to that cut's position over 0.4 s.
    /// A fourth or later tap still plays the sound, hides the panel and starts WaitForCut, but no
    /// branch matches, so nothing moves.
    /// </summary>
    void Apple_Cutting()
    {
        // Incremented before the checks so both these branches and the coroutine started below see
        // this tap's number.
        GameManager.Instance.cutCount++;
        GameObject.Find("CutingSound").GetComponent<AudioSource>().Play();
        // At most one of the three checks matches per tap, since the count has a single value
        // after the increment.
        if (GameManager.Instance.cutCount == 1) {
            iTween.MoveTo(GameObject.Find("Knife"), iTween.Hash(
                "x", -0.26f,
                "y", -2.87f,
                "time", 0.4f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));
        }

        // Second tap: the knife moves left to (-0.6116242, -2.638601) for the middle cut.
        if (GameManager.Instance.cutCount == 2) {
            iTween.MoveTo(GameObject.Find("Knife"), iTween.Hash(
                "x", -0.6116242f,
                "y", -2.638601f,
                "time", 0.4f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));
        }

        // Third tap: the knife moves to the last cut position before WaitForCut runs the finish.
        if (GameManager.Instance.cutCount == 3) {
            iTween.MoveTo(GameObject.Find("Knife"), iTween.Hash(
                "x", -1.142463f,
                "y", -2.873157f,
                "time", 0.4f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));
        }

        // Hidden on every tap, not just the first; calling SetActive(false) on an inactive object
        // has no effect.
        panelObj.SetActive(false);

        // Started by name, so the string must match the IEnumerator below exactly. Each tap starts
        // its own copy, and copies are not stopped by later taps.
        StartCoroutine("WaitForCut");
    }

    /// <summary>
    /// Runs once per knife tap. The branch is picked by cutCount as it was at the tap, so two taps
    /// inside 0.6 s still run their own stages in turn. A count above 3 matches no branch and does
    /// nothing.
    /// </summary>
    IEnumerator WaitForCut()
    {
        int cutCount = GameManager.Instance.cutCount;
        // The 0.6 s wait is longer than the 0.4 s knife stroke started in Apple_Cutting, so each
        // stage's slice plays after the knife has arrived.
        yield return new WaitForSeconds(0.6f);
        if (cutCount == 1) {
            // Stage 1: Apple_P1 slides out to local x 0.36, the knife lifts to its next spot over
            // 0.2 s, and the whole apple's sprite becomes apple-2.
            iTween.MoveTo(GameObject.Find("Apple_P1"), iTween.Hash(
                "x", 0.36f,
                "y", -0.004510343f,
                "time", 0.4f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            iTween.MoveTo(GameObject.Find("Knife"), iTween.Hash(
                "x", -0.7439625f,
                "y", -0.8760728f,
                "time", 0.2f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            GameObject.Find("Apple").GetComponent<tk2dSprite>().SetSprite("apple-2");
            // Raises Apple_P2 to sorting order 8 so it draws above renderers with lower orders on
            // its layer before stage 2 moves it.
            GameObject.Find("Apple_P2").GetComponent<Renderer>().sortingOrder = 8;
        }

        // Stage 2 repeats stage 1 one piece further on: Apple_P2 moves out, the sprite becomes
        // apple-3 and Apple_P3 is brought to order 8.
        if (cutCount == 2) {
            iTween.MoveTo(GameObject.Find("Apple_P2"), iTween.Hash(
                "x", 0.21f,
                "y", -0.007426977f,
                "time", 0.4f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            iTween.MoveTo(GameObject.Find("Knife"), iTween.Hash(
                "x", -1.228878f,
                "y", -0.8732535f,
                "time", 0.2f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            GameObject.Find("Apple").GetComponent<tk2dSprite>().SetSprite("apple-3");
            GameObject.Find("Apple_P3").GetComponent<Renderer>().sortingOrder = 8;
        }

        // Stage 3 ends the activity. Counting from when this branch runs: the knife exits from 0.2
        // to 0.6 s, the board slides in from 0.4 to 0.55 s, the bowl moves from 0.5 to 0.65 s, and
        // the board tilts from 0.6 to 0.75 s. The 0.8 s wait below therefore resumes after all of
        // these have finished.
        if (cutCount == 3) {
            iTween.MoveTo(GameObject.Find("Apple_P3"), iTween.Hash(
                "x", 0.09278902f,
                "y", -0.01181799f,
                "time", 0.4f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            // Every fruit's final stage sends the knife to this same exit point, (-4.956091,
            // -1.672929), after a 0.2 s delay.
            iTween.MoveTo(GameObject.Find("Knife"), iTween.Hash(
                "x", -4.956091f,
                "y", -1.672929f,
                "time", 0.4f,
                "delay", 0.2f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            // apple-4 is the last sprite in the sequence; stages 1 and 2 set apple-2 and apple-3.
            GameObject.Find("Apple").GetComponent<tk2dSprite>().SetSprite("apple-4");
            // The board position (-1.36, 0.24) is shared by every fruit's final stage, as are the
            // bowl and tilt targets that follow.
            iTween.MoveTo(GameObject.Find("Cutting_board"), iTween.Hash(
                "x", -1.36f,
                "y", 0.24f,
                "time", 0.15f,
                "delay", 0.4f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            iTween.MoveTo(GameObject.Find("Bowl_Front"), iTween.Hash(
                "x", 0.5819906f,
                "y", -1.853709f,
                "time", 0.15f,
                "delay", 0.5f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            // Local z of 346.82 degrees is the same orientation as -13.18 degrees; the board is
            // rotated back to 0 after the pieces have dropped.
            iTween.RotateTo(GameObject.Find("Cutting_board"), iTween.Hash(
                "z", 346.82f,
                "time", 0.15f,
                "delay", 0.6f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            // Resumes at 1.4 s after the branch began, which is after the tilt ends at 1.35 s.
            yield return new WaitForSeconds(0.8f);
            // Setting transform.parent keeps each object's world position, so nothing jumps at the
            // switch. From here on, the islocal targets below are measured in Bowl_Front's space,
            // which is why reparenting has to happen before these tweens start.
            GameObject.Find("Apple_P1").transform.parent = GameObject.Find("Bowl_Front").transform;
            GameObject.Find("Apple_P2").transform.parent = GameObject.Find("Bowl_Front").transform;
            GameObject.Find("Apple_P3").transform.parent = GameObject.Find("Bowl_Front").transform;
            GameObject.Find("Apple").transform.parent = GameObject.Find("Bowl_Front").transform;

            // The four objects are staggered by delays of 0, 0.1, 0.2 and 0.35 s, each moving for
            // 0.3 s. The last one, the whole apple, lands 0.65 s after this point.
            iTween.MoveTo(GameObject.Find("Apple_P1"), iTween.Hash(
                "x", 0.2501088f,
                "y", 0.2219524f,
                "time", 0.3f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            iTween.MoveTo(GameObject.Find("Apple_P2"), iTween.Hash(
                "x", -0.04548728f,
                "y", 0.1171594f,
                "time", 0.3f,
                "delay", 0.1f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            iTween.MoveTo(GameObject.Find("Apple_P3"), iTween.Hash(
                "x", -0.1353482f,
                "y", 0.06833744f,
                "time", 0.3f,
                "delay", 0.2f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            iTween.MoveTo(GameObject.Find("Apple"), iTween.Hash(
                "x", -0.1413479f,
                "y", 0.06463647f,
                "time", 0.3f,
                "delay", 0.35f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            // Started here and stopped after the 0.5 s wait below, so any part of the clip beyond
            // 0.5 s is cut off.
            GameObject.Find("DropSound").GetComponent<AudioSource>().Play();
            // After this wait, three pieces have landed; the whole apple is still moving until
            // 0.65 s.
            yield return new WaitForSeconds(0.5f);
            // The board straightens over 0.15 s. The MoveTo below then slides it off to x
            // -6.573654, beginning 0.35 s from now.
            iTween.RotateTo(GameObject.Find("Cutting_board"), iTween.Hash(
                "z", 0f,
                "time", 0.15f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            iTween.MoveTo(GameObject.Find("Cutting_board"), iTween.Hash(
                "x", -6.573654f,
                "y", 0.2729978f,
                "time", 0.3f,
                "delay", 0.35f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            // NextBtn moves to local (2.59, 4.24) on the same 0.35 s delay and 0.3 s duration as
            // the departing board, so both move together.
            iTween.MoveTo(GameObject.Find("NextBtn"), iTween.Hash(
                "x", 2.59f,
                "y", 4.24f,
                "time", 0.3f,
                "delay", 0.35f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            // Stops the drop clip 0.5 s after it started.
            GameObject.Find("DropSound").GetComponent<AudioSource>().Stop();

            // The bowl settles at (0.1611586, -1.28) starting 0.45 s from now, 0.1 s after the
            // board and the button begin to move. Because the pieces are its children, they move
            // with it.
            iTween.MoveTo(GameObject.Find("Bowl_Front"), iTween.Hash(
                "x", 0.1611586f,
                "y", -1.28f,
                "time", 0.2f,
                "delay", 0.45f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            // The sound and the three particle systems start immediately, while the board, button
            // and bowl tweens are still waiting out their delays.
            GameObject.Find("ActivitySound").GetComponent<AudioSource>().Play();

            GameObject.Find("ActivityParticls").GetComponent<ParticleSystem>().Play();
            GameObject.Find("EndParticls1").GetComponent<ParticleSystem>().Play();
            GameObject.Find("EndParticls2").GetComponent<ParticleSystem>().Play();
        }
    }

    /// <summary>
    /// One-tap fruit. Only a count of 1 moves the knife, and WaitForBluBerry acts only on 1, so
    /// later taps play the cut sound and hide the panel but change nothing.
    /// </summary>
    void BluBerry_Cutting()
    {
        GameManager.Instance.cutCount++;
        GameObject.Find("CutingSound").GetComponent<AudioSource>().Play();
        if (GameManager.Instance.cutCount == 1) {
            iTween.MoveTo(GameObject.Find("Knife"), iTween.Hash(
                "x", -0.7393905f,
                "y", -2.068801f,
                "time", 0.4f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));
        }

        // Both this call and the panel hide below happen in the same frame, so their order makes
        // no visible difference.
        StartCoroutine("WaitForBluBerry");

        panelObj.SetActive(false);
    }

    /// <summary>
    /// Uses the same read-once-then-wait scheme as WaitForCut. Its 0.4 s wait equals the 0.4 s
    /// knife stroke, and its single stage runs the full finish.
    /// </summary>
    IEnumerator WaitForBluBerry()
    {
        int cutCount = GameManager.Instance.cutCount;
        yield return new WaitForSeconds(0.4f);
        if (cutCount == 1) {
            // The whole berry and its piece change sprites in the same step, to blueberry-2 and
            // blueberry-3, before the piece slides out over 0.1 s.
            GameObject.Find("BlueBerry").GetComponent<tk2dSprite>().SetSprite("blueberry-2");
            GameObject.Find("Bluebry_P1").GetComponent<tk2dSprite>().SetSprite("blueberry-3");

            iTween.MoveTo(GameObject.Find("Bluebry_P1"), iTween.Hash(
                "x", 0.369619f,
                "y", -0.06680596f,
                "time", 0.1f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            // The knife leaves right away here, because there is no second cut to position for.
            iTween.MoveTo(GameObject.Find("Knife"), iTween.Hash(
                "x", -4.956091f,
                "y", -1.672929f,
                "time", 0.4f,
                "delay", 0.2f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            // From this point the board, bowl and tilt timeline matches the apple's final stage
            // exactly.
            iTween.MoveTo(GameObject.Find("Cutting_board"), iTween.Hash(
                "x", -1.36f,
                "y", 0.24f,
                "time", 0.15f,
                "delay", 0.4f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            iTween.MoveTo(GameObject.Find("Bowl_Front"), iTween.Hash(
                "x", 0.5819906f,
                "y", -1.853709f,
                "time", 0.15f,
                "delay", 0.5f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            iTween.RotateTo(GameObject.Find("Cutting_board"), iTween.Hash(
                "z", 346.82f,
                "time", 0.15f,
                "delay", 0.6f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            yield return new WaitForSeconds(0.8f);
            // Only two objects are moved under Bowl_Front, so only two drop: the piece at once,
            // and the berry after a 0.1 s delay.
            GameObject.Find("Bluebry_P1").transform.parent = GameObject.Find("Bowl_Front").transform;
            GameObject.Find("BlueBerry").transform.parent = GameObject.Find("Bowl_Front").transform;	

            iTween.MoveTo(GameObject.Find("Bluebry_P1"), iTween.Hash(
                "x", 0.2501088f,
                "y", 0.2219524f,
                "time", 0.3f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            iTween.MoveTo(GameObject.Find("BlueBerry"), iTween.Hash(
                "x", -0.04548728f,
                "y", 0.1171594f,
                "time", 0.3f,
                "delay", 0.1f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            // Same half-second drop window as the apple; everything after the wait matches its
            // ending.
            GameObject.Find("DropSound").GetComponent<AudioSource>().Play();
            yield return new WaitForSeconds(0.5f);
            iTween.RotateTo(GameObject.Find("Cutting_board"), iTween.Hash(
                "z", 0f,
                "time", 0.15f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            iTween.MoveTo(GameObject.Find("Cutting_board"), iTween.Hash(
                "x", -6.573654f,
                "y", 0.2729978f,
                "time", 0.3f,
                "delay", 0.35f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            iTween.MoveTo(GameObject.Find("NextBtn"), iTween.Hash(
                "x", 2.59f,
                "y", 4.24f,
                "time", 0.3f,
                "delay", 0.35f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            GameObject.Find("DropSound").GetComponent<AudioSource>().Stop();

            iTween.MoveTo(GameObject.Find("Bowl_Front"), iTween.Hash(
                "x", 0.1611586f,
                "y", -1.28f,
                "time", 0.2f,
                "delay", 0.45f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            GameObject.Find("ActivitySound").GetComponent<AudioSource>().Play();

            GameObject.Find("ActivityParticls").GetComponent<ParticleSystem>().Play();
            GameObject.Find("EndParticls1").GetComponent<ParticleSystem>().Play();
            GameObject.Find("EndParticls2").GetComponent<ParticleSystem>().Play();
        }
    }

    /// <summary>
    /// Three-tap fruit like the apple, but the knife strokes take 0.2 s. The three cut positions
    /// are in the knife's local space and differ for each fruit.
    /// </summary>
    void Banana_Cutting()
    {
        GameManager.Instance.cutCount++;
        GameObject.Find("CutingSound").GetComponent<AudioSource>().Play();
        if (GameManager.Instance.cutCount == 1) {
            iTween.MoveTo(GameObject.Find("Knife"), iTween.Hash(
                "x", 0.3097228f,
                "y", -1.721828f,
                "time", 0.2f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));
        }
        // Second tap moves the knife to (-0.702459, -2.241237).
        if (GameManager.Instance.cutCount == 2) {
            iTween.MoveTo(GameObject.Find("Knife"), iTween.Hash(
                "x", -0.702459f,
                "y", -2.241237f,
                "time", 0.2f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));
        }
        // Third tap moves the knife to (-1.261822, -1.948237); WaitForBanana's stage 3 then runs
        // the finish.
        if (GameManager.Instance.cutCount == 3) {
            iTween.MoveTo(GameObject.Find("Knife"), iTween.Hash(
                "x", -1.261822f,
                "y", -1.948237f,
                "time", 0.2f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));
        }

        // Started by name; the string must match WaitForBanana.
        StartCoroutine("WaitForBanana");

        panelObj.SetActive(false);
    }

    /// <summary>
    /// Mirrors WaitForCut, using Banana_P1 to Banana_P3 and the sprites banana-2 to banana-4.
    /// </summary>
    IEnumerator WaitForBanana()
    {
        int cutCount = GameManager.Instance.cutCount;
        // A 0.6 s wait leaves 0.4 s of slack after the 0.2 s knife stroke.
        yield return new WaitForSeconds(0.6f);
        if (cutCount == 1) {
            iTween.MoveTo(GameObject.Find("Banana_P1"), iTween.Hash(
                "x", 0.16f,
                "y", -0.04446501f,
                "time", 0.2f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            iTween.MoveTo(GameObject.Find("Knife"), iTween.Hash(
                "x", -1.022095f,
                "y", -1.562009f,
                "time", 0.2f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            GameObject.Find("Banana").GetComponent<tk2dSprite>().SetSprite("banana-2");
            // Banana_P2 is raised to order 8 before stage 2 slides it out.
            GameObject.Find("Banana_P2").GetComponent<Renderer>().sortingOrder = 8;
        }

        if (cutCount == 2) {
            iTween.MoveTo(GameObject.Find("Banana_P2"), iTween.Hash(
                "x", 0.07037359f,
                "y", -0.02074504f,
                "time", 0.2f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            iTween.MoveTo(GameObject.Find("Knife"), iTween.Hash(
                "x", -1.461595f,
                "y", -1.175782f,
                "time", 0.2f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            GameObject.Find("Banana").GetComponent<tk2dSprite>().SetSprite("banana-3");
            GameObject.Find("Banana_P3").GetComponent<Renderer>().sortingOrder = 8;
        }

        // Stage 3: the last piece moves, then the same board, bowl and tilt timeline as the apple
        // runs.
        if (cutCount == 3) {
            iTween.MoveTo(GameObject.Find("Banana_P3"), iTween.Hash(
                "x", -0.03358105f,
                "y", -0.06606382f,
                "time", 0.2f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            iTween.MoveTo(GameObject.Find("Knife"), iTween.Hash(
                "x", -4.956091f,
                "y", -1.672929f,
                "time", 0.4f,
                "delay", 0.2f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            GameObject.Find("Banana").GetComponent<tk2dSprite>().SetSprite("banana-4");
            iTween.MoveTo(GameObject.Find("Cutting_board"), iTween.Hash(
                "x", -1.36f,
                "y", 0.24f,
                "time", 0.15f,
                "delay", 0.4f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            iTween.MoveTo(GameObject.Find("Bowl_Front"), iTween.Hash(
                "x", 0.5819906f,
                "y", -1.853709f,
                "time", 0.15f,
                "delay", 0.5f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            iTween.RotateTo(GameObject.Find("Cutting_board"), iTween.Hash(
                "z", 346.82f,
                "time", 0.15f,
                "delay", 0.6f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            // Resumes 1.4 s after this branch started, once the tilt has finished.
            yield return new WaitForSeconds(0.8f);
            GameObject.Find("Banana_P1").transform.parent = GameObject.Find("Bowl_Front").transform;
            GameObject.Find("Banana_P2").transform.parent = GameObject.Find("Bowl_Front").transform;
            GameObject.Find("Banana_P3").transform.parent = GameObject.Find("Bowl_Front").transform;
            GameObject.Find("Banana").transform.parent = GameObject.Find("Bowl_Front").transform;	

            // The banana pieces land at their own bowl-local spots, with x ranging from -0.58 to
            // 0.67, but use the same 0, 0.1, 0.2 and 0.35 s delays as the apple.
            iTween.MoveTo(GameObject.Find("Banana_P1"), iTween.Hash(
                "x", -0.5819308f,
                "y", -0.2013657f,
                "time", 0.3f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            iTween.MoveTo(GameObject.Find("Banana_P2"), iTween.Hash(
                "x", -0.2498479f,
                "y", -0.2331731f,
                "time", 0.3f,
                "delay", 0.1f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            iTween.MoveTo(GameObject.Find("Banana_P3"), iTween.Hash(
                "x", 0.6674968f,
                "y", 0.185115f,
                "time", 0.3f,
                "delay", 0.2f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            iTween.MoveTo(GameObject.Find("Banana"), iTween.Hash(
                "x", 0.3841509f,
                "y", -0.125127f,
                "time", 0.3f,
                "delay", 0.35f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            // The clip is stopped after the 0.5 s wait below, as in every final stage.
            GameObject.Find("DropSound").GetComponent<AudioSource>().Play();

            yield return new WaitForSeconds(0.5f);

            iTween.RotateTo(GameObject.Find("Cutting_board"), iTween.Hash(
                "z", 0f,
                "time", 0.15f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            iTween.MoveTo(GameObject.Find("Cutting_board"), iTween.Hash(
                "x", -6.573654f,
                "y", 0.2729978f,
                "time", 0.3f,
                "delay", 0.35f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            iTween.MoveTo(GameObject.Find("NextBtn"), iTween.Hash(
                "x", 2.59f,
                "y", 4.24f,
                "time", 0.3f,
                "delay", 0.35f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            GameObject.Find("DropSound").GetComponent<AudioSource>().Stop();

            iTween.MoveTo(GameObject.Find("Bowl_Front"), iTween.Hash(
                "x", 0.1611586f,
                "y", -1.28f,
                "time", 0.2f,
                "delay", 0.45f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            GameObject.Find("ActivitySound").GetComponent<AudioSource>().Play();

            GameObject.Find("ActivityParticls").GetComponent<ParticleSystem>().Play();
            GameObject.Find("EndParticls1").GetComponent<ParticleSystem>().Play();
            GameObject.Find("EndParticls2").GetComponent<ParticleSystem>().Play();
        }
    }

    /// <summary>
    /// One-tap fruit. The knife stroke takes 0.2 s, and WaitForChoco waits 0.4 s before acting.
    /// </summary>
    void Chocolate_Cutting()
    {
        GameManager.Instance.cutCount++;
        GameObject.Find("CutingSound").GetComponent<AudioSource>().Play();
        if (GameManager.Instance.cutCount == 1) {
            iTween.MoveTo(GameObject.Find("Knife"), iTween.Hash(
                "x", -0.4041489f,
                "y", -2.347507f,
                "time", 0.2f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));
        }

        // Started by name; the string must match WaitForChoco.
        StartCoroutine("WaitForChoco");

        panelObj.SetActive(false);
    }

    /// <summary>
    /// Single stage. Choco_P1 slides out and the bar's sprite becomes chocolate-2 in the same step,
    /// then the shared finish runs.
    /// </summary>
    IEnumerator WaitForChoco()
    {
        int cutCount = GameManager.Instance.cutCount;
        yield return new WaitForSeconds(0.4f);
        if (cutCount == 1) {
            // Choco_P1 moves to local (0.1848961, -0.08590889) over 0.2 s, at the same moment the
            // knife exit begins its 0.2 s delay.
            iTween.MoveTo(GameObject.Find("Choco_P1"), iTween.Hash(
                "x", 0.1848961f,
                "y", -0.08590889f,
                "time", 0.2f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            iTween.MoveTo(GameObject.Find("Knife"), iTween.Hash(
                "x", -4.956091f,
                "y", -1.672929f,
                "time", 0.4f,
                "delay", 0.2f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            GameObject.Find("Chocolate").GetComponent<tk2dSprite>().SetSprite("chocolate-2");

            iTween.MoveTo(GameObject.Find("Cutting_board"), iTween.Hash(
                "x", -1.36f,
                "y", 0.24f,
                "time", 0.15f,
                "delay", 0.4f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            iTween.MoveTo(GameObject.Find("Bowl_Front"), iTween.Hash(
                "x", 0.5819906f,
                "y", -1.853709f,
                "time", 0.15f,
                "delay", 0.5f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            iTween.RotateTo(GameObject.Find("Cutting_board"), iTween.Hash(
                "z", 346.82f,
                "time", 0.15f,
                "delay", 0.6f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            yield return new WaitForSeconds(0.8f);
            // Only the piece and the bar are reparented, so these two are the only objects that
            // drop into the bowl.
            GameObject.Find("Choco_P1").transform.parent = GameObject.Find("Bowl_Front").transform;
            GameObject.Find("Chocolate").transform.parent = GameObject.Find("Bowl_Front").transform;	

            // Choco_P1 lands on the left of the bowl at x -0.5107757; the bar follows 0.1 s later.
            iTween.MoveTo(GameObject.Find("Choco_P1"), iTween.Hash(
                "x", -0.5107757f,
                "y", 0.1483183f,
                "time", 0.3f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            iTween.MoveTo(GameObject.Find("Chocolate"), iTween.Hash(
                "x", -0.04548728f,
                "y", 0.1171594f,
                "time", 0.3f,
                "delay", 0.1f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            GameObject.Find("DropSound").GetComponent<AudioSource>().Play();

            yield return new WaitForSeconds(0.5f);
            iTween.RotateTo(GameObject.Find("Cutting_board"), iTween.Hash(
                "z", 0f,
                "time", 0.15f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            iTween.MoveTo(GameObject.Find("Cutting_board"), iTween.Hash(
                "x", -6.573654f,
                "y", 0.2729978f,
                "time", 0.3f,
                "delay", 0.35f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            iTween.MoveTo(GameObject.Find("NextBtn"), iTween.Hash(
                "x", 2.59f,
                "y", 4.24f,
                "time", 0.3f,
                "delay", 0.35f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            GameObject.Find("DropSound").GetComponent<AudioSource>().Stop();

            iTween.MoveTo(GameObject.Find("Bowl_Front"), iTween.Hash(
                "x", 0.1611586f,
                "y", -1.28f,
                "time", 0.2f,
                "delay", 0.45f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            GameObject.Find("ActivitySound").GetComponent<AudioSource>().Play();

            GameObject.Find("ActivityParticls").GetComponent<ParticleSystem>().Play();
            GameObject.Find("EndParticls1").GetComponent<ParticleSystem>().Play();
            GameObject.Find("EndParticls2").GetComponent<ParticleSystem>().Play();
        }
    }

    /// <summary>
    /// Three-tap fruit with 0.2 s knife strokes; the work for each stage happens in WaitForMango.
    /// </summary>
    void Mango_Cutting()
    {
        GameManager.Instance.cutCount++;
        GameObject.Find("CutingSound").GetComponent<AudioSource>().Play();
        if (GameManager.Instance.cutCount == 1) {
            iTween.MoveTo(GameObject.Find("Knife"), iTween.Hash(
                "x", 0.4204895f,
                "y", -1.78417f,
                "time", 0.2f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));
        }
        if (GameManager.Instance.cutCount == 2) {
            iTween.MoveTo(GameObject.Find("Knife"), iTween.Hash(
                "x", -0.4121915f,
                "y", -1.885101f,
                "time", 0.2f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));
        }
        if (GameManager.Instance.cutCount == 3) {
            iTween.MoveTo(GameObject.Find("Knife"), iTween.Hash(
                "x", -1.068244f,
                "y", -1.670623f,
                "time", 0.2f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));
        }

        // Started by name; the string must match WaitForMango.
        StartCoroutine("WaitForMango");

        panelObj.SetActive(false);
    }

    /// <summary>
    /// Mirrors WaitForCut, using the Mango pieces and the sprites mango-2 to mango-4.
    /// </summary>
    IEnumerator WaitForMango()
    {
        int cutCount = GameManager.Instance.cutCount;
        // 0.6 s covers the 0.2 s knife stroke with room to spare.
        yield return new WaitForSeconds(0.6f);
        if (cutCount == 1) {
            iTween.MoveTo(GameObject.Find("Mango_P1"), iTween.Hash(
                "x", 0.31f,
                "y", -0.004510343f,
                "time", 0.2f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            iTween.MoveTo(GameObject.Find("Knife"), iTween.Hash(
                "x", -0.7023687f,
                "y", -0.6108456f,
                "time", 0.2f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            GameObject.Find("Mango").GetComponent<tk2dSprite>().SetSprite("mango-2");
            // Mango_P2 is brought to order 8 ahead of stage 2.
            GameObject.Find("Mango_P2").GetComponent<Renderer>().sortingOrder = 8;
        }

        if (cutCount == 2) {
            iTween.MoveTo(GameObject.Find("Mango_P2"), iTween.Hash(
                "x", 0.141862f,
                "y", -0.04527611f,
                "time", 0.2f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            iTween.MoveTo(GameObject.Find("Knife"), iTween.Hash(
                "x", -1.131326f,
                "y", -0.522531f,
                "time", 0.2f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            GameObject.Find("Mango").GetComponent<tk2dSprite>().SetSprite("mango-3");
            GameObject.Find("Mango_P3").GetComponent<Renderer>().sortingOrder = 8;
        }

        if (cutCount == 3) {
            // In stage 3 the piece moves for 0.1 s and the knife exits over 0.3 s, both shorter
            // than the apple's; the board timeline is unchanged.
            iTween.MoveTo(GameObject.Find("Mango_P3"), iTween.Hash(
                "x", 0.0568386f,
                "y", -0.02470571f,
                "time", 0.1f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            iTween.MoveTo(GameObject.Find("Knife"), iTween.Hash(
                "x", -4.956091f,
                "y", -1.672929f,
                "time", 0.3f,
                "delay", 0.2f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            GameObject.Find("Mango").GetComponent<tk2dSprite>().SetSprite("mango-4");
            iTween.MoveTo(GameObject.Find("Cutting_board"), iTween.Hash(
                "x", -1.36f,
                "y", 0.24f,
                "time", 0.15f,
                "delay", 0.4f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            iTween.MoveTo(GameObject.Find("Bowl_Front"), iTween.Hash(
                "x", 0.5819906f,
                "y", -1.853709f,
                "time", 0.15f,
                "delay", 0.5f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            iTween.RotateTo(GameObject.Find("Cutting_board"), iTween.Hash(
                "z", 346.82f,
                "time", 0.15f,
                "delay", 0.6f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            // As in the other final stages, the 0.8 s wait ends after the tilt, which finishes
            // 0.75 s into this branch.
            yield return new WaitForSeconds(0.8f);
            GameObject.Find("Mango_P1").transform.parent = GameObject.Find("Bowl_Front").transform;
            GameObject.Find("Mango_P2").transform.parent = GameObject.Find("Bowl_Front").transform;
            GameObject.Find("Mango_P3").transform.parent = GameObject.Find("Bowl_Front").transform;
            GameObject.Find("Mango").transform.parent = GameObject.Find("Bowl_Front").transform;	

            // The four mango objects land at separate bowl-local points, staggered by 0, 0.1, 0.2
            // and 0.35 s.
            iTween.MoveTo(GameObject.Find("Mango_P1"), iTween.Hash(
                "x", -0.3757797f,
                "y", -0.08485579f,
                "time", 0.3f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            iTween.MoveTo(GameObject.Find("Mango_P2"), iTween.Hash(
                "x", -0.3400233f,
                "y", -0.1773765f,
                "time", 0.3f,
                "delay", 0.1f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            iTween.MoveTo(GameObject.Find("Mango_P3"), iTween.Hash(
                "x", 0.4414512f,
                "y", 0.1419715f,
                "time", 0.3f,
                "delay", 0.2f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            iTween.MoveTo(GameObject.Find("Mango"), iTween.Hash(
                "x", 0.06728172f,
                "y", -0.1930823f,
                "time", 0.3f,
                "delay", 0.35f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            GameObject.Find("DropSound").GetComponent<AudioSource>().Play();

            yield return new WaitForSeconds(0.5f);

            iTween.RotateTo(GameObject.Find("Cutting_board"), iTween.Hash(
                "z", 0f,
                "time", 0.15f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            iTween.MoveTo(GameObject.Find("Cutting_board"), iTween.Hash(
                "x", -6.573654f,
                "y", 0.2729978f,
                "time", 0.3f,
                "delay", 0.35f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            iTween.MoveTo(GameObject.Find("NextBtn"), iTween.Hash(
                "x", 2.59f,
                "y", 4.24f,
                "time", 0.3f,
                "delay", 0.35f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            GameObject.Find("DropSound").GetComponent<AudioSource>().Stop();

            iTween.MoveTo(GameObject.Find("Bowl_Front"), iTween.Hash(
                "x", 0.1611586f,
                "y", -1.28f,
                "time", 0.2f,
                "delay", 0.45f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            GameObject.Find("ActivitySound").GetComponent<AudioSource>().Play();

            GameObject.Find("ActivityParticls").GetComponent<ParticleSystem>().Play();
            GameObject.Find("EndParticls1").GetComponent<ParticleSystem>().Play();
            GameObject.Find("EndParticls2").GetComponent<ParticleSystem>().Play();
        }
    }

    /// <summary>
    /// Same three-stage structure as Mango_Cutting; only the knife positions differ.
    /// </summary>
    void Orange_Cutting()
    {
        GameManager.Instance.cutCount++;
        GameObject.Find("CutingSound").GetComponent<AudioSource>().Play();
        if (GameManager.Instance.cutCount == 1) {
            iTween.MoveTo(GameObject.Find("Knife"), iTween.Hash(
                "x", 0.1804004f,
                "y", -1.471171f,
                "time", 0.2f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));
        }
        if (GameManager.Instance.cutCount == 2) {
            iTween.MoveTo(GameObject.Find("Knife"), iTween.Hash(
                "x", -0.4782515f,
                "y", -2.440507f,
                "time", 0.2f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));
        }
        if (GameManager.Instance.cutCount == 3) {
            iTween.MoveTo(GameObject.Find("Knife"), iTween.Hash(
                "x", -0.9753475f,
                "y", -1.955839f,
                "time", 0.2f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));
        }

        // Hidden before the coroutine starts, which within one frame makes no visible difference.
        panelObj.SetActive(false);

        // Started by name; the string must match WaitForOrange.
        StartCoroutine("WaitForOrange");
    }

    /// <summary>
    /// Mirrors WaitForCut, using Orange_P1 to Orange_P3 and the sprites orange-2 to orange-4; the
    /// final knife exit lasts 0.3 s.
    /// </summary>
    IEnumerator WaitForOrange()
    {
        int cutCount = GameManager.Instance.cutCount;
        // 0.6 s covers the 0.2 s knife stroke.
        yield return new WaitForSeconds(0.6f);
        if (cutCount == 1) {
            iTween.MoveTo(GameObject.Find("Orange_P1"), iTween.Hash(
                "x", 0.23f,
                "y", -0.13f,
                "time", 0.2f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            iTween.MoveTo(GameObject.Find("Knife"), iTween.Hash(
                "x", -0.4906791f,
                "y", -0.514262f,
                "time", 0.2f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            GameObject.Find("Orange").GetComponent<tk2dSprite>().SetSprite("orange-2");
            // Orange_P2 is brought to order 8 before stage 2.
            GameObject.Find("Orange_P2").GetComponent<Renderer>().sortingOrder = 8;
        }

        if (cutCount == 2) {
            iTween.MoveTo(GameObject.Find("Orange_P2"), iTween.Hash(
                "x", 0.15f,
                "y", -0.007426977f,
                "time", 0.2f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            iTween.MoveTo(GameObject.Find("Knife"), iTween.Hash(
                "x", -1.000202f,
                "y", -0.4645523f,
                "time", 0.2f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            GameObject.Find("Orange").GetComponent<tk2dSprite>().SetSprite("orange-3");
            GameObject.Find("Orange_P3").GetComponent<Renderer>().sortingOrder = 8;
        }

        if (cutCount == 3) {
            // Stage 3 starts the shared finish after moving the last piece.
            iTween.MoveTo(GameObject.Find("Orange_P3"), iTween.Hash(
                "x", 0.06851026f,
                "y", -0.01190031f,
                "time", 0.2f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            iTween.MoveTo(GameObject.Find("Knife"), iTween.Hash(
                "x", -4.956091f,
                "y", -1.672929f,
                "time", 0.3f,
                "delay", 0.2f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            GameObject.Find("Orange").GetComponent<tk2dSprite>().SetSprite("orange-4");
            iTween.MoveTo(GameObject.Find("Cutting_board"), iTween.Hash(
                "x", -1.36f,
                "y", 0.24f,
                "time", 0.15f,
                "delay", 0.4f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            iTween.MoveTo(GameObject.Find("Bowl_Front"), iTween.Hash(
                "x", 0.5819906f,
                "y", -1.853709f,
                "time", 0.15f,
                "delay", 0.5f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            iTween.RotateTo(GameObject.Find("Cutting_board"), iTween.Hash(
                "z", 346.82f,
                "time", 0.15f,
                "delay", 0.6f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            // Reparenting waits until the tilt has finished at 0.75 s into this branch.
            yield return new WaitForSeconds(0.8f);
            GameObject.Find("Orange_P1").transform.parent = GameObject.Find("Bowl_Front").transform;
            GameObject.Find("Orange_P2").transform.parent = GameObject.Find("Bowl_Front").transform;
            GameObject.Find("Orange_P3").transform.parent = GameObject.Find("Bowl_Front").transform;
            GameObject.Find("Orange").transform.parent = GameObject.Find("Bowl_Front").transform;	

            // The orange pieces land close together near the top of the bowl, at y between 0.10
            // and 0.14, staggered like the apple's.
            iTween.MoveTo(GameObject.Find("Orange_P1"), iTween.Hash(
                "x", 0.22f,
                "y", 0.14f,
                "time", 0.3f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            iTween.MoveTo(GameObject.Find("Orange_P2"), iTween.Hash(
                "x", 0.02f,
                "y", 0.12f,
                "time", 0.3f,
                "delay", 0.1f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            iTween.MoveTo(GameObject.Find("Orange_P3"), iTween.Hash(
                "x", -0.09043372f,
                "y", 0.1039795f,
                "time", 0.3f,
                "delay", 0.2f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            iTween.MoveTo(GameObject.Find("Orange"), iTween.Hash(
                "x", -0.2619808f,
                "y", 0.1113113f,
                "time", 0.3f,
                "delay", 0.35f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            GameObject.Find("DropSound").GetComponent<AudioSource>().Play();

            yield return new WaitForSeconds(0.5f);

            iTween.RotateTo(GameObject.Find("Cutting_board"), iTween.Hash(
                "z", 0f,
                "time", 0.15f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            iTween.MoveTo(GameObject.Find("Cutting_board"), iTween.Hash(
                "x", -6.573654f,
                "y", 0.2729978f,
                "time", 0.3f,
                "delay", 0.35f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            iTween.MoveTo(GameObject.Find("NextBtn"), iTween.Hash(
                "x", 2.59f,
                "y", 4.24f,
                "time", 0.3f,
                "delay", 0.35f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            GameObject.Find("DropSound").GetComponent<AudioSource>().Stop();

            iTween.MoveTo(GameObject.Find("Bowl_Front"), iTween.Hash(
                "x", 0.1611586f,
                "y", -1.28f,
                "time", 0.2f,
                "delay", 0.45f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            GameObject.Find("ActivitySound").GetComponent<AudioSource>().Play();

            GameObject.Find("ActivityParticls").GetComponent<ParticleSystem>().Play();
            GameObject.Find("EndParticls1").GetComponent<ParticleSystem>().Play();
            GameObject.Find("EndParticls2").GetComponent<ParticleSystem>().Play();
        }
    }

    /// <summary>
    /// The first knife position is identical to the orange's, (0.1804004, -1.471171); the second
    /// and third differ.
    /// </summary>
    void Peach_Cutting()
    {
        GameManager.Instance.cutCount++;
        GameObject.Find("CutingSound").GetComponent<AudioSource>().Play();
        if (GameManager.Instance.cutCount == 1) {
            iTween.MoveTo(GameObject.Find("Knife"), iTween.Hash(
                "x", 0.1804004f,
                "y", -1.471171f,
                "time", 0.2f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));
        }
        if (GameManager.Instance.cutCount == 2) {
            iTween.MoveTo(GameObject.Find("Knife"), iTween.Hash(
                "x", -0.6391423f,
                "y", -2.196684f,
                "time", 0.2f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));
        }
        if (GameManager.Instance.cutCount == 3) {
            iTween.MoveTo(GameObject.Find("Knife"), iTween.Hash(
                "x", -1.272939f,
                "y", -2.17183f,
                "time", 0.2f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));
        }

        panelObj.SetActive(false);

        // Started by name; the string must match WaitForPeach.
        StartCoroutine("WaitForPeach");
    }

    /// <summary>
    /// Waits only 0.4 s, which still exceeds the 0.2 s knife stroke. In stages 1 and 2 the knife
    /// lifts over 0.15 s instead of 0.2 s.
    /// </summary>
    IEnumerator WaitForPeach()
    {
        int cutCount = GameManager.Instance.cutCount;
        yield return new WaitForSeconds(0.4f);
        if (cutCount == 1) {
            iTween.MoveTo(GameObject.Find("Peach_P1"), iTween.Hash(
                "x", 0.37f,
                "y", -0.08f,
                "time", 0.2f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            iTween.MoveTo(GameObject.Find("Knife"), iTween.Hash(
                "x", -0.9622548f,
                "y", -1.649879f,
                "time", 0.15f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            GameObject.Find("Peach").GetComponent<tk2dSprite>().SetSprite("peach-2");
            // Peach_P2 goes to order 8 ahead of stage 2.
            GameObject.Find("Peach_P2").GetComponent<Renderer>().sortingOrder = 8;
        }

        if (cutCount == 2) {
            iTween.MoveTo(GameObject.Find("Peach_P2"), iTween.Hash(
                "x", 0.1644479f,
                "y", -0.05713654f,
                "time", 0.2f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            iTween.MoveTo(GameObject.Find("Knife"), iTween.Hash(
                "x", -1.397213f,
                "y", -1.177638f,
                "time", 0.15f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            GameObject.Find("Peach").GetComponent<tk2dSprite>().SetSprite("peach-3");
            GameObject.Find("Peach_P3").GetComponent<Renderer>().sortingOrder = 8;
        }

        if (cutCount == 3) {
            // Stage 3: the last piece moves, then the shared finish runs with a 0.3 s knife exit.
            iTween.MoveTo(GameObject.Find("Peach_P3"), iTween.Hash(
                "x", 0.06851026f,
                "y", -0.06160969f,
                "time", 0.2f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            iTween.MoveTo(GameObject.Find("Knife"), iTween.Hash(
                "x", -4.956091f,
                "y", -1.672929f,
                "time", 0.3f,
                "delay", 0.2f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            GameObject.Find("Peach").GetComponent<tk2dSprite>().SetSprite("peach-4");
            iTween.MoveTo(GameObject.Find("Cutting_board"), iTween.Hash(
                "x", -1.36f,
                "y", 0.24f,
                "time", 0.15f,
                "delay", 0.4f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            iTween.MoveTo(GameObject.Find("Bowl_Front"), iTween.Hash(
                "x", 0.5819906f,
                "y", -1.853709f,
                "time", 0.15f,
                "delay", 0.5f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            iTween.RotateTo(GameObject.Find("Cutting_board"), iTween.Hash(
                "z", 346.82f,
                "time", 0.15f,
                "delay", 0.6f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            yield return new WaitForSeconds(0.8f);
            // Each peach object is reparented before any of the drop tweens start.
            GameObject.Find("Peach_P1").transform.parent = GameObject.Find("Bowl_Front").transform;
            GameObject.Find("Peach_P2").transform.parent = GameObject.Find("Bowl_Front").transform;
            GameObject.Find("Peach_P3").transform.parent = GameObject.Find("Bowl_Front").transform;
            GameObject.Find("Peach").transform.parent = GameObject.Find("Bowl_Front").transform;	

            iTween.MoveTo(GameObject.Find("Peach_P1"), iTween.Hash(
                "x", -0.2200826f,
                "y", -0.02646959f,
                "time", 0.3f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            iTween.MoveTo(GameObject.Find("Peach_P2"), iTween.Hash(
                "x", -0.297f,
                "y", 0.004f,
                "time", 0.3f,
                "delay", 0.1f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            // Peach_P3 has the highest landing spot, (0.497, 0.378), of the four peach objects.
            iTween.MoveTo(GameObject.Find("Peach_P3"), iTween.Hash(
                "x", 0.497f,
                "y", 0.378f,
                "time", 0.3f,
                "delay", 0.2f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            iTween.MoveTo(GameObject.Find("Peach"), iTween.Hash(
                "x", 0.06728172f,
                "y", -0.1638892f,
                "time", 0.3f,
                "delay", 0.35f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            GameObject.Find("DropSound").GetComponent<AudioSource>().Play();

            yield return new WaitForSeconds(0.5f);

            iTween.RotateTo(GameObject.Find("Cutting_board"), iTween.Hash(
                "z", 0f,
                "time", 0.15f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            iTween.MoveTo(GameObject.Find("Cutting_board"), iTween.Hash(
                "x", -6.573654f,
                "y", 0.2729978f,
                "time", 0.3f,
                "delay", 0.35f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            iTween.MoveTo(GameObject.Find("NextBtn"), iTween.Hash(
                "x", 2.59f,
                "y", 4.24f,
                "time", 0.3f,
                "delay", 0.35f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            GameObject.Find("DropSound").GetComponent<AudioSource>().Stop();

            iTween.MoveTo(GameObject.Find("Bowl_Front"), iTween.Hash(
                "x", 0.1611586f,
                "y", -1.28f,
                "time", 0.2f,
                "delay", 0.45f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            GameObject.Find("ActivitySound").GetComponent<AudioSource>().Play();

            GameObject.Find("ActivityParticls").GetComponent<ParticleSystem>().Play();
            GameObject.Find("EndParticls1").GetComponent<ParticleSystem>().Play();
            GameObject.Find("EndParticls2").GetComponent<ParticleSystem>().Play();
        }
    }

    /// <summary>
    /// One-tap fruit. The method name must match the Respberry_Cutting string set for type 8 in
    /// Select_Fruit_Call, spelling included.
    /// </summary>
    void Respberry_Cutting()
    {
        GameManager.Instance.cutCount++;
        GameObject.Find("CutingSound").GetComponent<AudioSource>().Play();
        if (GameManager.Instance.cutCount == 1) {
            iTween.MoveTo(GameObject.Find("Knife"), iTween.Hash(
                "x", -0.3863555f,
                "y", -1.898841f,
                "time", 0.2f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));
        }

        panelObj.SetActive(false);

        // Started by name; the string must match WaitForRespberry.
        StartCoroutine("WaitForRespberry");
    }

    /// <summary>
    /// Single stage with a 0.4 s wait. Only Res_P1 changes sprite, to raspberry-3; the whole
    /// Respberry keeps its sprite.
    /// </summary>
    IEnumerator WaitForRespberry()
    {
        int cutCount = GameManager.Instance.cutCount;
        yield return new WaitForSeconds(0.4f);
        if (cutCount == 1) {
            // Res_P1 slides out over 0.1 s while the knife exit waits out its 0.2 s delay.
            iTween.MoveTo(GameObject.Find("Res_P1"), iTween.Hash(
                "x", 0.17f,
                "y", 0.02165473f,
                "time", 0.1f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            iTween.MoveTo(GameObject.Find("Knife"), iTween.Hash(
                "x", -4.956091f,
                "y", -1.672929f,
                "time", 0.4f,
                "delay", 0.2f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            GameObject.Find("Res_P1").GetComponent<tk2dSprite>().SetSprite("raspberry-3");

            iTween.MoveTo(GameObject.Find("Cutting_board"), iTween.Hash(
                "x", -1.36f,
                "y", 0.24f,
                "time", 0.15f,
                "delay", 0.4f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            iTween.MoveTo(GameObject.Find("Bowl_Front"), iTween.Hash(
                "x", 0.5819906f,
                "y", -1.853709f,
                "time", 0.15f,
                "delay", 0.5f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            iTween.RotateTo(GameObject.Find("Cutting_board"), iTween.Hash(
                "z", 346.82f,
                "time", 0.15f,
                "delay", 0.6f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            yield return new WaitForSeconds(0.8f);
            // Two objects are moved under the bowl; Respberry also gets a rotation tween below.
            GameObject.Find("Res_P1").transform.parent = GameObject.Find("Bowl_Front").transform;
            GameObject.Find("Respberry").transform.parent = GameObject.Find("Bowl_Front").transform;	

            iTween.MoveTo(GameObject.Find("Res_P1"), iTween.Hash(
                "x", 0.1350418f,
                "y", 0.1971589f,
                "time", 0.3f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            // Sets the berry's local z rotation to 0 relative to the bowl. With a 0.6 s delay this
            // starts after its move, which runs from 0.1 to 0.4 s, has ended.
            iTween.RotateTo(GameObject.Find("Respberry"), iTween.Hash(
                "z", 0f,
                "time", 0.1f,
                "delay", 0.6f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            iTween.MoveTo(GameObject.Find("Respberry"), iTween.Hash(
                "x", -0.1233359f,
                "y", 0.07823515f,
                "time", 0.3f,
                "delay", 0.1f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            GameObject.Find("DropSound").GetComponent<AudioSource>().Play();

            yield return new WaitForSeconds(0.5f);
            iTween.RotateTo(GameObject.Find("Cutting_board"), iTween.Hash(
                "z", 0f,
                "time", 0.15f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            iTween.MoveTo(GameObject.Find("Cutting_board"), iTween.Hash(
                "x", -6.573654f,
                "y", 0.2729978f,
                "time", 0.3f,
                "delay", 0.35f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            iTween.MoveTo(GameObject.Find("NextBtn"), iTween.Hash(
                "x", 2.59f,
                "y", 4.24f,
                "time", 0.3f,
                "delay", 0.35f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            GameObject.Find("DropSound").GetComponent<AudioSource>().Stop();

            iTween.MoveTo(GameObject.Find("Bowl_Front"), iTween.Hash(
                "x", 0.1611586f,
                "y", -1.28f,
                "time", 0.2f,
                "delay", 0.45f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            GameObject.Find("ActivitySound").GetComponent<AudioSource>().Play();

            GameObject.Find("ActivityParticls").GetComponent<ParticleSystem>().Play();
            GameObject.Find("EndParticls1").GetComponent<ParticleSystem>().Play();
            GameObject.Find("EndParticls2").GetComponent<ParticleSystem>().Play();
        }
    }

    /// <summary>
    /// One-tap fruit that hides the panel before starting its coroutine, like the orange, peach and
    /// raspberry handlers.
    /// </summary>
    void Strawberry_Cutting()
    {
        GameManager.Instance.cutCount++;
        GameObject.Find("CutingSound").GetComponent<AudioSource>().Play();
        if (GameManager.Instance.cutCount == 1) {
            iTween.MoveTo(GameObject.Find("Knife"), iTween.Hash(
                "x", -0.6231264f,
                "y", -1.997698f,
                "time", 0.2f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));
        }

        panelObj.SetActive(false);

        // Started by name; the string must match WaitForStrawberry.
        StartCoroutine("WaitForStrawberry");
    }

    /// <summary>
    /// Single stage with a 0.4 s wait, twice the 0.2 s knife stroke.
    /// </summary>
    IEnumerator WaitForStrawberry()
    {
        int cutCount = GameManager.Instance.cutCount;
        yield return new WaitForSeconds(0.4f);
        if (cutCount == 1) {
            // Both sprites are swapped first, to strawberry-2 on the piece and strawberry-3 on the
            // whole, so the split shows before Strwbry_P1 slides out over 0.1 s.
            GameObject.Find("Strwbry_P1").GetComponent<tk2dSprite>().SetSprite("strawberry-2");
            GameObject.Find("Strawberry").GetComponent<tk2dSprite>().SetSprite("strawberry-3");

            iTween.MoveTo(GameObject.Find("Strwbry_P1"), iTween.Hash(
                "x", 0.7106679f,
                "y", -0.2392591f,
                "time", 0.1f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            iTween.MoveTo(GameObject.Find("Knife"), iTween.Hash(
                "x", -4.956091f,
                "y", -1.672929f,
                "time", 0.4f,
                "delay", 0.2f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            iTween.MoveTo(GameObject.Find("Cutting_board"), iTween.Hash(
                "x", -1.36f,
                "y", 0.24f,
                "time", 0.15f,
                "delay", 0.4f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            iTween.MoveTo(GameObject.Find("Bowl_Front"), iTween.Hash(
                "x", 0.5819906f,
                "y", -1.853709f,
                "time", 0.15f,
                "delay", 0.5f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            iTween.RotateTo(GameObject.Find("Cutting_board"), iTween.Hash(
                "z", 346.82f,
                "time", 0.15f,
                "delay", 0.6f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            yield return new WaitForSeconds(0.8f);
            // Only the piece and the whole berry are reparented to the bowl.
            GameObject.Find("Strwbry_P1").transform.parent = GameObject.Find("Bowl_Front").transform;
            GameObject.Find("Strawberry").transform.parent = GameObject.Find("Bowl_Front").transform;	

            iTween.MoveTo(GameObject.Find("Strwbry_P1"), iTween.Hash(
                "x", 0.5235208f,
                "y", 0.1819245f,
                "time", 0.3f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            // The z reset here is near instant (0.01 s) and starts at 0.3 s, in the middle of the
            // berry's 0.1 to 0.4 s move; the raspberry's reset runs after its move instead.
            iTween.RotateTo(GameObject.Find("Strawberry"), iTween.Hash(
                "z", 0f,
                "time", 0.01f,
                "delay", 0.3f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            iTween.MoveTo(GameObject.Find("Strawberry"), iTween.Hash(
                "x", -0.3366185f,
                "y", 0.2077281f,
                "time", 0.3f,
                "delay", 0.1f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            GameObject.Find("DropSound").GetComponent<AudioSource>().Play();

            yield return new WaitForSeconds(0.5f);
            iTween.RotateTo(GameObject.Find("Cutting_board"), iTween.Hash(
                "z", 0f,
                "time", 0.15f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            iTween.MoveTo(GameObject.Find("Cutting_board"), iTween.Hash(
                "x", -6.573654f,
                "y", 0.2729978f,
                "time", 0.3f,
                "delay", 0.35f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            iTween.MoveTo(GameObject.Find("NextBtn"), iTween.Hash(
                "x", 2.59f,
                "y", 4.24f,
                "time", 0.3f,
                "delay", 0.35f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            GameObject.Find("DropSound").GetComponent<AudioSource>().Stop();

            iTween.MoveTo(GameObject.Find("Bowl_Front"), iTween.Hash(
                "x", 0.1611586f,
                "y", -1.28f,
                "time", 0.2f,
                "delay", 0.45f,
                "islocal", true,
                "easetype", iTween.EaseType.linear));

            GameObject.Find("ActivitySound").GetComponent<AudioSource>().Play();

            GameObject.Find("ActivityParticls").GetComponent<ParticleSystem>().Play();
            GameObject.Find("EndParticls1").GetComponent<ParticleSystem>().Play();
            GameObject.Find("EndParticls2").GetComponent<ParticleSystem>().Play();
        }
    }

    /// <summary>
    /// Opens the pause panel. P_Bg scales up to 1 with an overshooting ease after a 0.5 s delay.
    /// The pause and resume buttons swap enabled states so only one of the pair is active, and the
    /// selection canvas is hidden whatever canvasbol holds.
    /// </summary>
    void Paused_Fun()
    {
        Debug.Log("Paused Fun Activate");

        iTween.ScaleTo(GameObject.Find("P_Bg"), iTween.Hash(
            "scale", new Vector3(1, 1, 1),
            "time", 0.5f,
            "easeType", iTween.EaseType.easeOutBack,
            "delay", 0.5f));
        // Turning off the pause button's component and turning on the resume button's leaves
        // exactly one of them enabled.
        GameObject.Find("Paused_Menu").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("P_Resume_X").GetComponent<tk2dButton>().enabled = true;
        canvasObj.SetActive(false);

        // The stored Value alternates between 1 and 2 with each pause. A missing key reads as 0,
        // so the first pause writes 1, the second sees 1 and writes 2, and the third sees 2 and
        // writes 1 again.
        if (PlayerPrefs.GetInt("Value", 0) == 1) {
            PlayerPrefs.SetInt("Value", 2);
        } else {
            PlayerPrefs.SetInt("Value", 1);
        }
    }

    /// <summary>
    /// Reverses Paused_Fun: P_Bg shrinks to zero scale with an ease-in-back after 0.5 s, and the
    /// button states swap back. The PlayerPrefs Value is not touched here.
    /// </summary>
    void Resume_Fun()
    {
        Debug.Log("Resume Fun Activate");
        iTween.ScaleTo(GameObject.Find("P_Bg"), iTween.Hash(
            "scale", new Vector3(0, 0, 0),
            "time", 0.5f,
            "easeType", iTween.EaseType.easeInBack,
            "delay", 0.5f));
        GameObject.Find("Paused_Menu").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("P_Resume_X").GetComponent<tk2dButton>().enabled = false;

        // canvasObj comes back only if no fruit has been chosen since Start; after a choice it
        // stays hidden.
        if (GameManager.Instance.canvasbol) {
            canvasObj.SetActive(true);
        } else {
            canvasObj.SetActive(false);
        }
    }

    /// <summary>
    /// The load waits 1 s inside a coroutine on this component, so deactivating or destroying its
    /// GameObject during that second cancels the load.
    /// </summary>
    IEnumerator Home_Fun()
    {
        Debug.Log("Go to the Home Screen (MainMenu)");
        yield return new WaitForSeconds(1);
        // The scene named MainMenu must be included in the build for this load to succeed.
        Application.LoadLevel("MainMenu");
    }

    /// <summary>
    /// After 1 s, loads the scene one build index lower. From build index 3 it loads index 2, so
    /// this scene must not be at index 0.
    /// </summary>
    IEnumerator Back_Fun()
    {
        Debug.Log("Go to the Previous Page ");
        yield return new WaitForSeconds(1);
        Application.LoadLevel(Application.loadedLevel - 1);
    }

    /// <summary>
    /// Reloads the current build index after 1 s. Start then resets cutCount and fruit_type, so the
    /// activity begins from scratch.
    /// </summary>
    IEnumerator Restart_Fun()
    {
        Debug.Log("Reload the Current Scene ");

        yield return new WaitForSeconds(1);
        // loadedLevel is read only after the wait, so the reload targets whichever level is
        // current at that moment.
        Application.LoadLevel(Application.loadedLevel);
    }

    public delegate void Callback<T>(T value);

    /// <summary>
    /// Plays the button sound, then leaves the scene change to WaitForNext, so the sound has 0.4 s
    /// to play before the scene is replaced.
    /// </summary>
    void NextButton()
    {

        GameObject.Find("BtnSound").GetComponent<AudioSource>().Play();
        // Started by name; the string must match WaitForNext.
        StartCoroutine("WaitForNext");

    }

    IEnumerator WaitForNext()
    {
        yield return new WaitForSeconds(0.4f);
        // Written to the shared GameManager before the load, so the value is already 2 when the
        // next scene starts.
        GameManager.Instance.level = 2;
        // Loads by name, and the scene name includes a space; it must match a scene in the build
        // exactly.
        Application.LoadLevel("LoadingScreen 1");
    }

    public void ShowResult()
    {
    }

    /// <summary>
    /// GetInt without a default returns 0 for a missing key, so an icon is hidden only when its key
    /// holds exactly 1; any other stored value leaves it visible. The four checks are independent,
    /// so any mix of the four icons can end up hidden.
    /// </summary>
    void RemoveIcon_Fruit_C()
    {
        // Key Type1_Fruit_C4 controls index 0; the checks that follow pair C6 with 1, C8 with 2
        // and C9 with 3.
        if (PlayerPrefs.GetInt("Type1_Fruit_C4") == 1) {
            AdsICon_Fruit_C [0].SetActive(false);
        }

        if (PlayerPrefs.GetInt("Type1_Fruit_C6") == 1) {
            AdsICon_Fruit_C [1].SetActive(false);
        }

        if (PlayerPrefs.GetInt("Type1_Fruit_C8") == 1) {
            AdsICon_Fruit_C [2].SetActive(false);
        }

        if (PlayerPrefs.GetInt("Type1_Fruit_C9") == 1) {
            AdsICon_Fruit_C [3].SetActive(false);
        }
    }

    /// <summary>
    /// Polled every frame, including while the pause panel is open, because nothing here checks
    /// pause state.
    /// </summary>
    void Update()
    {
        // Android Back Key
        if (Input.GetKeyDown(KeyCode.Escape)) {
            // GetKeyDown is true only on the frame the key goes down, so a held key goes back one
            // scene only. Like Back_Fun, it goes to the previous build index, so this scene must
            // not be first in the build order.
            Application.LoadLevel(Application.loadedLevel - 1);
        }
    }
}
