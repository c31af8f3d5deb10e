/*
 * Each frame, rewrites the label with the saved best score, which GetInt reads as 0 when it is
 * unset.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class HighScore : MonoBehaviour
{
    public Text theText;

    public void Update()
    {
        theText.text = RuntimeServices.op_Addition("Nilai tertinggi kamu adalah: ", PlayerPrefs.GetInt("highscore"));
    }
}
