/*
 * While the powder sponge stays on the face, each physics step eases the face colour toward the
 * sponge colour. Each step also starts a coroutine that, five seconds later, bounces the home
 * button into view.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class face_makeup : MonoBehaviour
{

    private float range;

    public GameObject indicator_face;
    // Use this for initialization
    void Start()
    {
    }
    IEnumerator OnTriggerStay(Collider col)
    {
            if (col.gameObject.transform.name == "powder_spunch")
            {
                Debug.Log("enter in face");
                indicator_face.SetActive(false);
                if (!GameObject.Find("powder_layer").GetComponent<AudioSource>().isPlaying)
                    GameObject.Find("powder_layer").GetComponent<AudioSource>().Play();
                Color target = col.gameObject.GetComponent<SpriteRenderer>().color;
                // Lerp starts from the already tinted colour, so the change compounds; with the
                // default 0.02 s physics step, range grows by 0.0002 per call, and alpha is then
                // fixed at 0.4.
                Color temp = Color.Lerp(gameObject.GetComponent<SpriteRenderer>().color, target, range);
                temp.a = 0.4f;
                gameObject.GetComponent<SpriteRenderer>().color = temp;
                range += Time.deltaTime / 100.0f;
                yield return new WaitForSeconds(5.0f);
                iTween.MoveTo(GameObject.Find("home"), iTween.Hash("y", 2.47f, "time", 3.0f, "easetype", iTween.EaseType.easeOutBounce));

            }
    }
}
