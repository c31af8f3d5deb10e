/*
 * Moves the object along its local x axis and destroys it after dieTime seconds.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class Movement : MonoBehaviour
{
    public float speed;

    public float dieTime;

    public System.Collections.IEnumerator Start()
    {
        yield return new WaitForSeconds(dieTime);
        UnityEngine.Object.Destroy(gameObject);
    }

    public void Update()
    {
        // Speed is in units per second of scaled time, so the object moves faster as Timing raises
        // timeScale.
        transform.Translate(Vector3.right * speed * Time.deltaTime);
    }
}
