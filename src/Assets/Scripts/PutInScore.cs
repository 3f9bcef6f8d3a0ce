/*
 * Saves the typed name with the current points as a high score, removes the entry form and
 * rebuilds the table; doNow zeroes the points and loads the main menu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;



public class PutInScore : MonoBehaviour
{
    public GameObject button1;
    public InputField textInput;
    public GameObject text;
    public GameObject background;
    public ScoreManager sM;
    public ScoreUI sI;


    public void delete () 
    {
        string name = textInput.text;
        Destroy(button1);
        Destroy(textInput.gameObject);
        Destroy(text);
        Destroy(background);
        // Points keeps its total in a static field, so the score carries over from the game scene.
        float score = GameObject.Find("Main Camera").GetComponent<Points>().getPoints();
        Score add = new Score( name , score );
        sM.AddScore(add);
        sI.reset();
        
    }
    //Used for next screen
    public static void doNow()
    {
        GameObject.Find("Main Camera").GetComponent<Points>().setPoints(0);
        SceneManager.LoadScene("MainMenu");
    }

    
    
}
