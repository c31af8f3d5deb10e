using System;
using UnityEngine;
using UnityEngine.UI;
using Boo.Lang.Runtime;

[Serializable]
public class Timing : MonoBehaviour
{
    public float realTime = 1;

    public bool isDie;

    public GameObject GameOverUI;

    public Text displayScore;

    public void Start()
    {
        GameOverUI.SetActive(false);
    }

    /// <summary>
    /// score and highScore are read before the check, so the best score is replaced only when this
    /// run beats it.
    /// </summary>
    public void Update()
    {
        int score = PlayerPrefs.GetInt("score");
        int highScore = PlayerPrefs.GetInt("highscore");
        if (!isDie)
        {
            // deltaTime is itself scaled, so the speed grows exponentially: realTime is about
            // e^(0.01·t), doubling to 2 after roughly 69 real seconds.
            realTime += 0.01f * Time.deltaTime;
            Time.timeScale = realTime;
        }
        if (isDie)
        {
            Time.timeScale = 0f;
            GameOverUI.SetActive(true);
            displayScore.text = RuntimeServices.op_Addition("Skor kamu adalah ", score);
            // Muting the listener keeps audio silent while the game-over panel is shown.
            GameObject.Find("Main Camera").GetComponent<AudioListener>().enabled = false;
            if (score > highScore)
                PlayerPrefs.SetInt("highscore", score);
        }
    }
}
