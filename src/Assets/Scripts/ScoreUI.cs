/*
 * Builds the high score table by cloning the RowUI template under this object, one row per score
 * from highest down, with ranks numbered from 1.
 */
using System.Linq;
using UnityEngine;

public class ScoreUI : MonoBehaviour
{
   public RowUI RowUI;
   public ScoreManager scoreManager;
    // Start is called before the first frame update
    void Start()
    {
    }

    public void reset()
    {
        Score[] scores = scoreManager.GetHighScores().ToArray();
        for (int i = 0; i < scores.Length; i++){
            RowUI row = Instantiate(this.RowUI, transform);
            row.rank.text = (i+1).ToString();
            row.name.text = scores[i].name;
            row.score.text = scores[i].score.ToString();
        }
    }

}
