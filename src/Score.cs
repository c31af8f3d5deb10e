/*
 * Holds the run's score, shows it on a label and saves it under "score" every frame; plus adds one
 * point.
 */
using Boo.Lang.Runtime;
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Score : MonoBehaviour
{
    public int score;

    public Text scoreTxt;

    public AudioClip telolet;

    public void Update()
    {
        scoreTxt.text = RuntimeServices.op_Addition(String.Empty, score);
        PlayerPrefs.SetInt("score", score);
    }

    public void plus()
    {
        score++;
    }
}
