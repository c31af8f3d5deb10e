/*
 * Clickable sprite: a click adds a point to Score, hides itself and its shadow, shows plus for one
 * second, then destroys itself. Touching a die-tagged trigger sets Timing.isDie.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Click : MonoBehaviour
{
    public GameObject plus;

    public GameObject shadow;

    public void Start()
    {
        plus.SetActive(false);
    }

    public System.Collections.IEnumerator OnMouseDown()
    {
        // SendMessage reaches every component on the Scripts object, and DontRequireReceiver
        // suppresses the error if none has plus.
        GameObject.Find("Scripts").GetComponent<Score>().SendMessage("plus", SendMessageOptions.DontRequireReceiver);
        GetComponent<SpriteRenderer>().enabled = false;
        // Disabling the collider blocks repeat clicks during the one-second wait.
        GetComponent<BoxCollider2D>().enabled = false;
        UnityEngine.Object.Destroy(shadow);
        plus.SetActive(true);
        yield return new WaitForSeconds(1f);
        UnityEngine.Object.Destroy(gameObject);
    }

    public void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "die")
            GameObject.Find("Scripts").GetComponent<Timing>().isDie = true;
    }
}
