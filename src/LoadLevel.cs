/*
 * Loads the scene named in level when OnLoad is called.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class LoadLevel : MonoBehaviour
{
    public String level;

    public void OnLoad()
    {
        // Time.timeScale persists across scene loads, so Timing's change is undone here.
        Time.timeScale = 1f;
        Application.LoadLevel(level);
    }
}
