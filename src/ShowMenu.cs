/*
 * Hides Target at start, then shows or hides it when OnShow or OnHide is called.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class ShowMenu : MonoBehaviour
{
    public GameObject Target;

    public void Start()
    {
        Target.SetActive(false);
    }

    public void OnShow()
    {
        Target.SetActive(true);
    }

    public void OnHide()
    {
        Target.SetActive(false);
    }
}
