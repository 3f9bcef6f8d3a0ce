/*
 * Menu handlers: onButtonPress shows or hides the tutorial image, startGame loads InGameScene and
 * quitGame exits; holding Escape also exits from Update.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class TutorialPopup : MonoBehaviour
{
    public RawImage tutorialImage;

    // Start is called before the first frame update
    void Start()
    {
        // Hidden at start, so the first press shows it.
        tutorialImage.enabled = false;
    }

    public void onButtonPress()
    {
        Debug.Log("Tutorial Button clicked!");
        tutorialImage.enabled = !tutorialImage.enabled;
    }

    // Update is called once per frame
    void Update()
    {
        // Quit is ignored inside the Unity editor.
        if (Input.GetKey("escape"))
         Application.Quit();
    }

    public void quitGame()
    {
        Debug.Log("Exit Button Clicked!");
        Application.Quit();

    }

    public void startGame()
    {
        Debug.Log("Start Button Clicked!");
        SceneManager.LoadScene("InGameScene");
    }
}
