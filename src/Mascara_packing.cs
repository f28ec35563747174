/*
 * Runs one timed packing sequence for a mascara bottle. Start drops and lifts the part named "7",
 * fixes the bottle onto the conveyor top and carries it to the filling station. Each button
 * coroutine then plays its machine animation and enables the next button, in the order on, off,
 * on1, Off1, next. Every conveyor move follows one pattern: resume the eighteen wheel spins, tween
 * table_top_line along x for 3 s, let stopWheel pause the wheels when the move completes, and wait
 * the same 3 s before stopping the table sound. Escape leaves for scene 1 at any time.
 */
using UnityEngine;
using System.Collections;

public class Mascara_packing : MonoBehaviour {

    // Use this for initialization
    IEnumerator Start()
    {
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.Top);
        // Two seconds of travel plus a two second hold make up the four second wait below.
        iTween.MoveTo(GameObject.Find("7"), iTween.Hash("y", 1.2f, "time", 2.0f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(4.0f);
        iTween.MoveTo(GameObject.Find("7"), iTween.Hash("y", 4.62f, "time", 2.0f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(2.0f);
        // Parenting the bottle to the conveyor top makes it follow every later table_top_line move
        // without being tweened itself.
        GameObject.Find("mascara-bottle").transform.parent = GameObject.Find("table_top_line").transform;

        // This loop and stopWheel both assume exactly eighteen wheels named wheel(1) to wheel(18).
        for(int i = 1; i <= 18; i++)
        {
            iTween.RotateBy(GameObject.Find("wheel(" + i + ")"), iTween.Hash("z", -360, "speed", 200.0f, "easetype", iTween.EaseType.linear));
        }
        // First stop is x 2.62, under the filling machine; stopWheel pauses the spins when the
        // move ends, so the wheels turn only while the conveyor moves.
        iTween.MoveTo(GameObject.Find("table_top_line"), iTween.Hash("x", 2.62f, "time", 3.0f, "easetype", iTween.EaseType.linear, "oncomplete", "stopWheel", "oncompletetarget", this.gameObject));
        yield return new WaitForSeconds(3.0f);
        GameObject.Find("table").GetComponent<AudioSource>().Stop();
        GameObject.Find("on").GetComponent<Animator>().enabled = true;
        GameObject.Find("on").GetComponent<tk2dButton>().enabled = true;
    }




	
	// Update is called once per frame
	void Update () {

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel(1);
        }
    }


    IEnumerator Mascara_on()
    {
        GameObject.Find("Mascara-machine").GetComponent<AudioSource>().Play();
        GameObject.Find("on").GetComponent<Animator>().enabled = false;
        GameObject.Find("on").GetComponent<tk2dButton>().enabled = false;
        iTween.ScaleTo(GameObject.Find("Mascara-line"), iTween.Hash("y",0.7f, "time", 2.0f, "easetype", iTween.EaseType.linear));
        // The fill scale takes 2 s, and the extra 3 s keep the off button unavailable until the
        // machine has run for 5 s.
        yield return new WaitForSeconds(5.0f);
        GameObject.Find("off").GetComponent<Animator>().enabled = true;
        GameObject.Find("off").GetComponent<tk2dButton>().enabled = true;
    }

    IEnumerator Mascara_off()
    {
        GameObject.Find("Mascara-machine").GetComponent<AudioSource>().Stop();
        GameObject.Find("off").GetComponent<Animator>().enabled = false;
        GameObject.Find("off").GetComponent<tk2dButton>().enabled = false;
        // Scaling the line back to zero height retracts the fill before the conveyor moves on.
        iTween.ScaleTo(GameObject.Find("Mascara-line"), iTween.Hash("y", 0.0f, "time", 2.0f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(2.0f);
        GameObject.Find("table").GetComponent<AudioSource>().Play();
        for (int i = 1; i <= 18; i++)
        {
            // Resume continues the spins that stopWheel paused instead of starting new rotations.
            iTween.Resume(GameObject.Find("wheel(" + i + ")"));
        }
        // Second stop is x 8.26, under the lid machine, which is lowered once the move ends.
        iTween.MoveTo(GameObject.Find("table_top_line"), iTween.Hash("x", 8.26f, "time", 3.0f, "easetype", iTween.EaseType.linear, "oncomplete", "stopWheel", "oncompletetarget", this.gameObject));
        yield return new WaitForSeconds(3.0f);
        GameObject.Find("table").GetComponent<AudioSource>().Stop();
        iTween.MoveTo(GameObject.Find("Lid-Machine"), iTween.Hash("y", 3.78f, "time", 3.0f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(3.0f);
        GameObject.Find("on1").GetComponent<Animator>().enabled = true;
        GameObject.Find("on1").GetComponent<tk2dButton>().enabled = true;
    }

    IEnumerator Lid_on()
    {
        GameObject.Find("Lid-Machine").GetComponent<AudioSource>().Play();
        GameObject.Find("on1").GetComponent<Animator>().enabled = false;
        GameObject.Find("on1").GetComponent<tk2dButton>().enabled = false;
        // on1 and Off1 share one spot, so their sprites are swapped to show the lid machine's
        // state.
        GameObject.Find("on1").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("Off1").GetComponent<SpriteRenderer>().enabled = true;
        iTween.MoveTo(GameObject.Find("Cap-nozel"), iTween.Hash("y", 1.75f, "time", 3.0f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(3.0f);
        GameObject.Find("Off1").GetComponent<Animator>().enabled = true;
        GameObject.Find("Off1").GetComponent<tk2dButton>().enabled = true;
    }

    IEnumerator Lid_off()
    {
        GameObject.Find("Lid-Machine").GetComponent<AudioSource>().Stop();
        GameObject.Find("Off1").GetComponent<Animator>().enabled = false;
        GameObject.Find("Off1").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("Off1").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("on1").GetComponent<SpriteRenderer>().enabled = true;
        // The cap is moved onto the bottle before the nozzle rises, so it stays behind and rides
        // the conveyor with the bottle.
        GameObject.Find("cap").transform.parent = GameObject.Find("mascara-bottle").transform;
        iTween.MoveTo(GameObject.Find("Cap-nozel"), iTween.Hash("y", 2.8f, "time", 3.0f, "easetype", iTween.EaseType.linear));
        
        yield return new WaitForSeconds(3.0f);
        GameObject.Find("table").GetComponent<AudioSource>().Play();
        for (int i = 1; i <= 18; i++)
        {
            iTween.Resume(GameObject.Find("wheel(" + i + ")"));
        }
        // Last stop is x 11.93, after which the next button bounces into view.
        iTween.MoveTo(GameObject.Find("table_top_line"), iTween.Hash("x", 11.93f, "time", 3.0f, "easetype", iTween.EaseType.linear, "oncomplete", "stopWheel", "oncompletetarget", this.gameObject));
        yield return new WaitForSeconds(3.0f);
        GameObject.Find("table").GetComponent<AudioSource>().Stop();
        iTween.MoveTo(GameObject.Find("next"), iTween.Hash("y",-2.66f , "time", 2.0f, "easetype", iTween.EaseType.easeOutBounce));

    }

    void Next_Scene()
    {
        GameObject.Find("next").GetComponent<Animator>().enabled = false;
        GameObject.Find("next").GetComponent<tk2dButton>().enabled = false;
        // SceneNumber is static, so the value set here survives the load of LoadingScene.
        LoadingScene.SceneNumber = 8;
        Application.LoadLevel("LoadingScene");
    }
    void stopWheel()
    {
        // iTween calls this as the oncomplete of each conveyor move; pausing keeps the wheel
        // tweens so Resume can continue them.
        iTween.Pause(GameObject.Find("wheel(1)"));
        iTween.Pause(GameObject.Find("wheel(2)"));
        iTween.Pause(GameObject.Find("wheel(3)"));
        iTween.Pause(GameObject.Find("wheel(4)"));
        iTween.Pause(GameObject.Find("wheel(5)"));
        iTween.Pause(GameObject.Find("wheel(6)"));
        iTween.Pause(GameObject.Find("wheel(7)"));
        iTween.Pause(GameObject.Find("wheel(8)"));
        iTween.Pause(GameObject.Find("wheel(9)"));
        iTween.Pause(GameObject.Find("wheel(10)"));
        iTween.Pause(GameObject.Find("wheel(11)"));
        iTween.Pause(GameObject.Find("wheel(12)"));
        iTween.Pause(GameObject.Find("wheel(13)"));
        iTween.Pause(GameObject.Find("wheel(14)"));
        iTween.Pause(GameObject.Find("wheel(15)"));
        iTween.Pause(GameObject.Find("wheel(16)"));
        iTween.Pause(GameObject.Find("wheel(17)"));
        iTween.Pause(GameObject.Find("wheel(18)"));
    }
}
