using UnityEngine;
using UnityEngine.UI;

public class Lives : MonoBehaviour
{
    public int lives = 3;
    public Text livesText;
    public GameObject secondPlayer;
    // Start is called before the first frame update  
    void Start()
    {
        // The two-player flag is static in Points, so a value set in an earlier scene still
        // applies here.
        if(GameObject.Find("Main Camera").GetComponent<Points>().getTwoPlayer())
        {
            secondPlayer.SetActive(true);
        }
    }

    // Update is called once per frame
    void Update()
    {
        // gameOver is called on every frame while lives stay at or below 0, not just once.
        if (lives <= 0)
        {
            Debug.Log("Out of Lives!");
            GameObject.Find("Main Camera").GetComponent<spawner>().gameOver();
        }

        livesText.text = "Lives: " + lives;
    }
    //Used for showing damage, when triggered the UI in the top left will show less lives. 
    public void decLives()
    {
        // lives has no lower bound and can go below 0.
        lives--;
    }
}
