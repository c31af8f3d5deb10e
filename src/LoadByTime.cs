/*
 * Waits two seconds of scaled time after start, then loads the Game scene.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class LoadByTime : MonoBehaviour
{
    public System.Collections.IEnumerator Start()
    {
        yield return new WaitForSeconds(2f);
        Application.LoadLevel("Game");
    }
}
