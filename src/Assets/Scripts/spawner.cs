/*
 * Runs a fixed, time-driven enemy wave schedule for a Unity scene. Update adds frame time to
 * elapsedTime and floors it to whole seconds in time. Whenever the spawnTimer countdown has run
 * out, it looks up that second in a switch that may change the level label, clone some of the four
 * enemy prefabs, or at second 150 load the Highscore scene. Spawn points are either fixed world
 * positions or edge points from randomPoint, and every clone takes this object's rotation.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class spawner : MonoBehaviour
{
    /// <summary>
    /// Prefabs cloned by the schedule: enemy1 always appears at a randomPoint, enemy2 and enemy3
    /// always at fixed positions, and enemy4 at either.
    /// </summary>
    public GameObject enemy1;
    public GameObject enemy2;
    public GameObject enemy3;
    public GameObject enemy4;
    /// <summary>
    /// UI label rewritten at seconds 1, 30 and 85 to show the current level.
    /// </summary>
    public Text levels;
    /// <summary>
    /// Whole seconds since the clock started, floored from elapsedTime (10.7 becomes 10); it picks
    /// the switch case.
    /// </summary>
    private int time;
    private float elapsedTime;
    /// <summary>
    /// Countdown that gates the switch; each matched case sets it back to one second.
    /// </summary>
    private float spawnTimer;

    // Start is called before the first frame update
    void Start()
    {
        // Starting at one second means the first check happens about a second in, when time is 1
        // and the Level 1 label is set.
        spawnTimer = 1f;
        elapsedTime = 0f;
    }

    // Update is called once per frame
    void Update()
    {
        elapsedTime += Time.deltaTime;
        
        time = Mathf.FloorToInt(elapsedTime);

        // A matched case resets the timer to one second, so the same second can never match twice.
        // When no case matches, the timer stays at or below zero and the switch is retried every
        // frame until a listed second arrives. For example, case 22 fires at 22.02, and the next
        // check at about 23.02 hits case 23.
        spawnTimer -= Time.deltaTime;
        if (spawnTimer <= 0)
        {
            
            // Seconds with no case do nothing; a case runs only if a check lands within its
            // second.
            switch (time)
            {
                case 1:
                    spawnTimer = 1f;
                    levels.text = "Level: 1";
                    break;
                case 10:
                    spawnTimer = 1f;
                    Instantiate(enemy1, randomPoint(), transform.rotation);
                    Instantiate(enemy1, randomPoint(), transform.rotation);
                    break;
                case 15:
                    Instantiate(enemy1, randomPoint(), transform.rotation);
                    Instantiate(enemy1, randomPoint(), transform.rotation);
                    Instantiate(enemy1, randomPoint(), transform.rotation);
                    Instantiate(enemy1, randomPoint(), transform.rotation);
                    spawnTimer = 1f;
                    break;
                case 20:
                    Instantiate(enemy1, randomPoint(), transform.rotation);
                    Instantiate(enemy1, randomPoint(), transform.rotation);
                    spawnTimer = 1;
                    break;
                case 22:
                    Instantiate(enemy1, randomPoint(), transform.rotation);
                    Instantiate(enemy1, randomPoint(), transform.rotation);
                    spawnTimer = 1;
                    break;
                case 23:
                    Instantiate(enemy1, randomPoint(), transform.rotation);
                    spawnTimer = 1;
                    break;
                case 30:
                    levels.text = "Level: 2";
                    spawnTimer = 1f;
                    break;
                // Seconds 71 through 75 each add one enemy2 at the same point, a stream of five
                // clones.
                case 35:
                    spawnTimer = 1f;
                    Instantiate(enemy2, new Vector3(5f, 0, 0), transform.rotation);
                    break;
                case 41:
                    spawnTimer = 1f;
                    Instantiate(enemy2, new Vector3(0,5f,0), transform.rotation);
                    Instantiate(enemy2,new Vector3(0, -5f, 0), transform.rotation);
                    break;
                case 47:
                    spawnTimer = 1f;
                    Instantiate(enemy2, new Vector3(0, 5f, 0), transform.rotation);
                    Instantiate(enemy2, new Vector3(0, -5f, 0), transform.rotation);
                    Instantiate(enemy2, new Vector3(5f, 0, 0), transform.rotation);
                    Instantiate(enemy2, new Vector3(-5f, 0, 0), transform.rotation);
                    break;
                case 55:
                    spawnTimer = 1f;
                    Instantiate(enemy1, randomPoint(), transform.rotation);
                    Instantiate(enemy2, new Vector3(0f, 5f, 0), transform.rotation);
                    Instantiate(enemy1, randomPoint(), transform.rotation);
                    break;
                case 57:
                    spawnTimer = 1f;
                    Instantiate(enemy1, randomPoint(), transform.rotation);
                    Instantiate(enemy1, randomPoint(), transform.rotation);
                    Instantiate(enemy2, new Vector3(5f, -5f, 0), transform.rotation);
                    Instantiate(enemy2, new Vector3(-5f, 5f, 0), transform.rotation);
                    break;
                case 71:
                    spawnTimer = 1f;
                    Instantiate(enemy2,new Vector3(5f, -1f, 0), transform.rotation);
                    break;
                case 72:
                    spawnTimer = 1f;
                    Instantiate(enemy2,new Vector3(5f, -1f, 0), transform.rotation);
                    break;
                case 73:
                    spawnTimer = 1f;
                    Instantiate(enemy2,new Vector3(5f, -1f, 0), transform.rotation);
                    break;
                case 74:
                    spawnTimer = 1f;
                    Instantiate(enemy2,new Vector3(5f, -1f, 0), transform.rotation);
                    break;
                case 75:
                    spawnTimer = 1f;
                    Instantiate(enemy2,new Vector3(5f, -1f, 0), transform.rotation);
                    break;
                case 85:
                    spawnTimer = 1f;
                    levels.text = "Level: 3";
                    break;
                case 90:
                    spawnTimer = 1f;
                    Instantiate(enemy3, new Vector3(5f, 0, 0), transform.rotation);
                    break;
                case 93:
                    spawnTimer = 1f;
                    // Largest wave: two enemy4, four enemy1, two enemy2 and two enemy3 at once.
                    Instantiate(enemy3, new Vector3(-5f, 0, 0), transform.rotation);
                    break;
                case 98:
                    spawnTimer = 1f;
                    Instantiate(enemy4, new Vector3(5f, 5f, 0), transform.rotation);
                    break;
                case 103:
                    spawnTimer = 1f;
                    Instantiate(enemy1, randomPoint(), transform.rotation);
                    Instantiate(enemy2, new Vector3(4f, 4f, 0), transform.rotation);
                    Instantiate(enemy1, randomPoint(), transform.rotation);
                    break;
                case 108:
                    spawnTimer = 1f;
                    Instantiate(enemy3, new Vector3(5f, 0, 0), transform.rotation);
                    Instantiate(enemy3, new Vector3(-5f, 0, 0), transform.rotation);
                    break;
                case 110:
                    spawnTimer = 1f;
                    Instantiate(enemy3, new Vector3(5f, 0, 0), transform.rotation);
                    Instantiate(enemy3, new Vector3(-5f, 0, 0), transform.rotation);
                    break;
                case 117:
                    spawnTimer = 1f;
                    Instantiate(enemy4, randomPoint(), transform.rotation);
                    Instantiate(enemy4, randomPoint(), transform.rotation);
                    Instantiate(enemy4, randomPoint(), transform.rotation);
                    Instantiate(enemy4, randomPoint(), transform.rotation);
                    Instantiate(enemy4, randomPoint(), transform.rotation);
                    break;
                case 130:
                    spawnTimer = 1f;
                    Instantiate(enemy4, randomPoint(), transform.rotation);
                    Instantiate(enemy4, randomPoint(), transform.rotation);
                    Instantiate(enemy1, randomPoint(), transform.rotation);
                    Instantiate(enemy1, randomPoint(), transform.rotation);
                    Instantiate(enemy1, randomPoint(), transform.rotation);
                    Instantiate(enemy1, randomPoint(), transform.rotation);
                    Instantiate(enemy2, new Vector3(5f, 5f, 0f), transform.rotation);
                    Instantiate(enemy2, new Vector3(-5f, -5f, 0f), transform.rotation);
                    Instantiate(enemy3, new Vector3(5f, 0, 0), transform.rotation);
                    Instantiate(enemy3, new Vector3(-5f, 0, 0), transform.rotation);
                    break;
                case 150:
                    spawnTimer = 1f;
                    // Looks up the object named "Main Camera" and calls gameOver on its spawner
                    // component, rather than on this instance directly.
                    GameObject.Find("Main Camera").GetComponent<spawner>().gameOver();
                    break;
            }
        }
    }

    /// <summary>
    /// Returns the integer second count widened to float, so callers see whole seconds only.
    /// </summary>
    public float getTime()
    {
        return time;
    }

    /// <summary>
    /// Only the clock is cleared, and spawnTimer keeps its value. On the next Update, time drops to
    /// 0 and later listed seconds match again, so the whole schedule replays.
    /// </summary>
    public void setElapsedTime()
    {
        elapsedTime = 0;
    }

    /// <summary>
    /// Picks a random integer point on the band around the play area. Starting at (0, 0) forces at
    /// least one draw, and the loop redraws while both coordinates are inside ±6. It exits once
    /// either x or y is -7, -6 or 6. Example: a draw of (3, -7) exits and returns (3, -7, 0), while
    /// (4, 5) is drawn again.
    /// </summary>
    public Vector3 randomPoint()
    {
        float x = 0;
        float y = 0;
        while (Mathf.Abs(x) < 6 && Mathf.Abs(y) < 6)
        {
            // The integer overload of Random.Range excludes its upper bound, so each coordinate is
            // an integer from -7 to 6.
            x = Random.Range(-7, 7);
            y = Random.Range(-7, 7);
        }
        return new Vector3(x, y, 0);
    }

    public void gameOver()
    {
        // Loads the scene by name in the default single mode, which unloads the current scene and
        // this spawner with it.
        SceneManager.LoadScene("Highscore");
    }
}
