/*
 * Keeps every high score in memory, loading them as JSON from the PlayerPrefs key "scores" on
 * Awake and writing them back on SaveScore or when destroyed; AddScore only appends to the
 * in-memory list.
 */
using System.Linq;

using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ScoreManager : MonoBehaviour
{
    private ScoreData scoreData;
    void Awake(){
        string json = PlayerPrefs.GetString("scores", "{}");
        scoreData = JsonUtility.FromJson<ScoreData>(json);
    }

    public IEnumerable<Score> GetHighScores(){
        return scoreData.scores.OrderByDescending(x => x.score);
    }

    public void AddScore(Score score){
        scoreData.scores.Add(score);
        Debug.Log("HI");
    }

    void OnDestroy(){
        SaveScore();
    }

    public void SaveScore(){
        string json = JsonUtility.ToJson(scoreData);
        PlayerPrefs.SetString("scores", json);
    }
}
