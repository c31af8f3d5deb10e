/*
 * OnQuit closes the application, which Unity ignores in the editor.
 */
using Boo.Lang.Runtime;
using System;
using UnityEngine;

[Serializable]
public class Quit : MonoBehaviour
{
    public void OnQuit()
    {
        Application.Quit();
    }
}
