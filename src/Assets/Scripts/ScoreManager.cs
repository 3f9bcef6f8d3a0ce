using System.Linq;

using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ScoreManager : MonoBehaviour
{
    private ScoreData sd;
    void Awake(){
        string j = PlayerPrefs.GetString("scores", "{}");
        sd = JsonUtility.FromJson<ScoreData>(j);
    }

    public IEnumerable<Score> GetHighScores(){
        return sd.scores.OrderByDescending(x => x.score);
    }

    public void AddScore(Score score){
        sd.scores.Add(score);
        Debug.Log("HI");
    }

    void OnDestroy(){
        SaveScore();
    }

    public void SaveScore(){
        string j = JsonUtility.ToJson(sd);
        PlayerPrefs.SetString("scores", j);
    }
}
