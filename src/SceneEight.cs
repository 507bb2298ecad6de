/*
 * Runs the drinking step of the game: the player holds the glass to drain the fruit layer, and
 * buttons then appear to go home, replay or rate. Glass_down_Func and Glass_Up_Func switch the
 * shared GameManager.Instance.drinkbol flag on and off. While that flag is true, Update lowers
 * FruitLayer each frame until it reaches a threshold, then runs the finish. The home and replay
 * handlers play a click, wait, store a level number in GameManager and load the scene named
 * "LoadingScreen 1".
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class SceneEight : MonoBehaviour {

        IEnumerator Start(){
             // Clearing drinkbol first keeps Update from draining before the player has touched
             // the glass.
             GameManager.Instance.drinkbol = false;
             yield return new WaitForSeconds(0.2f);
       iTween.MoveTo(GameObject.Find("Text"),iTween.Hash("x",-0.04928279f,"y",3.0f, "time", 0.5f,"islocal", true,"easetype", iTween.EaseType.spring));
             // Glass is made a child of Glass2, so from here on it follows any movement of Glass2.
             GameObject.Find("Glass").transform.parent = GameObject.Find("Glass2").transform;
        }

    void Glass_down_Func(){
            // Setting the flag is what lets Update start lowering FruitLayer; the Text tween and
            // the sound are only feedback.
            GameManager.Instance.drinkbol = true;
             iTween.MoveTo(GameObject.Find("Text"),iTween.Hash("x",-0.04928279f,"y",5.440000f, "time", 0.1f,"islocal", true,"easetype", iTween.EaseType.spring));
             GameObject.Find("DrinkSound").GetComponent<AudioSource>().Play();
    }

        //Take away your finger on mobile
    public void Glass_Up_Func(){
            // Clearing the flag pauses the drain where it is, so holding again continues from the
            // same height.
            GameManager.Instance.drinkbol = false;
        GameObject.Find("DrinkSound").GetComponent<AudioSource>().Stop();
    }

/*******Button Pressed Event *******/

        void HomeButton(){
         GameObject.Find("BtnSound").GetComponent<AudioSource>().Play();
                // The coroutine is started by name, so renaming WaitForHome breaks this call
                // without a compile error.
                StartCoroutine("WaitForHome");
        }
    IEnumerator WaitForHome(){
                // The 0.4 s wait gives BtnSound time to be heard before the scene changes.
                yield return new WaitForSeconds(0.4f);
                    Destroy(GameObject.Find("Glass"));
                    // Level 0 is stored in GameManager before the shared loading scene loads.
                    GameManager.Instance.level = 0;
                    Application.LoadLevel("LoadingScreen 1");
        }
        void ReplayButton(){
          GameObject.Find("BtnSound").GetComponent<AudioSource>().Play();
                StartCoroutine("WaitForReplay");
        }
    IEnumerator WaitForReplay(){
                yield return new WaitForSeconds(0.4f);
                    Destroy(GameObject.Find("Glass"));
                    // Same path as WaitForHome, except that level 1 is stored instead of 0.
                    GameManager.Instance.level = 1;
                    Application.LoadLevel("LoadingScreen 1");
        }

        void RateButton(){
                GameObject.Find("BtnSound").GetComponent<AudioSource>().Play();
                            Application.OpenURL("https://play.google.com/store/apps/details?id="+Application.identifier);
        }

        void Update(){
            if(GameManager.Instance.drinkbol == true){
                    // FruitLayer drops 0.01 per frame, with x pinned to 0 and z set to 0 by the
                    // Vector2; at 60 frames a second that is 0.6 units per second of holding, so
                    // the speed follows the frame rate.
                    GameObject.Find("FruitLayer").transform.localPosition = new Vector2(0f,GameObject.Find("FruitLayer").transform.localPosition.y - 0.01f);
                    // Crossing -4.89 runs the finish once, because drinkbol is cleared at the end
                    // of this block and that stops both the drain and this check.
                    if(GameObject.Find("FruitLayer").transform.localPosition.y <= -4.89f)
                    {
                        // The three buttons are moved to fixed world positions to reveal them.
                        GameObject.Find("HomeBtn").transform.position = new Vector2(2.41215900f, 0.8621587f);
                        GameObject.Find("RateBtn").transform.position = new Vector2(2.43486400f,-0.7801529f);
                        GameObject.Find("ReplayBtn").transform.position = new Vector2(2.48027400f,-2.460305f);
                        GameObject.Find("ActivitySound").GetComponent<AudioSource>().Play();
                        GameObject.Find("ActivityParticls").GetComponent<ParticleSystem>().Play();
                        GameObject.Find("EndParticls1").GetComponent<ParticleSystem>().Play();
                        GameObject.Find("EndParticls2").GetComponent<ParticleSystem>().Play();
                        GameObject.Find("DrinkSound").GetComponent<AudioSource>().Stop();
                        GameManager.Instance.drinkbol = false;
                    }
            }
            }
}
