using UnityEngine;

/// <summary>
/// Flies straight at the origin like EnemyScript, but needs three laser hits and is worth 50
/// points.
/// </summary>
public class Enemy4Script : MonoBehaviour
{
    public GameObject enemyDeathEffect;
    public GameObject enemyHitEarthEffect;
    public float posX;
    public float posY;
    [Range(0.0f, 0.1f)]
    public float speed;
    public float lives = 3;
    private bool alive = true;
    private float angle = 0;
    // Start is called before the first frame update
    void Start()
    {
        posX = transform.position.x;
        posY = transform.position.y;

        //Using triginomeory, calculates the angle when created.
        if (posX != 0)
        {
            // Atan returns only -π/2..π/2, so FixedUpdate picks the direction sign from which side
            // of x = 0 the enemy is on.
            angle = Mathf.Atan(posY/posX);
        }
        else
        {
            // On the y axis the slope is undefined. A point at x = 0 takes the subtracting branch
            // below, so π/2 moves down and -π/2 moves up, both toward the origin.
            if(posY > 0)
            {
                angle = Mathf.PI/2;
            }
            else
            {
                angle = -(Mathf.PI/2);
            }
            
        }

        
    }

    void FixedUpdate()
    {
        //Uses angle to move forward
        if (posX < 0)
        {
            // On the left side, from (-4,-3): Atan(0.75) has cos 0.8 and sin 0.6, so each step
            // adds 0.8*speed and 0.6*speed, moving toward the origin.
            transform.position = new Vector3(posX + (speed * Mathf.Cos(angle)), posY + (speed * Mathf.Sin(angle)) , 0f);
        }
        else
        {
            // On the right side, subtracting also moves toward the origin. speed is in units per
            // physics step, not per second.
            transform.position = new Vector3(posX - (speed * Mathf.Cos(angle)), posY - (speed * Mathf.Sin(angle)) , 0f);
        }
         

        // The new position is written back so the next step continues from it.
        posX = transform.position.x;
        posY = transform.position.y; 
    }
    //Used by spawner to create enemies with varying positions.
    public void setLocation(int x, int y)
    {
        posX = x;
        posY = y;
        transform.position = new Vector3(x, y, 0);

        //Using triginomeory, calculates the angle when created.
        if (posX != 0)
        {
            // Keep this angle calculation the same as the one in Start.
            angle = Mathf.Atan(posY/posX);
        }
        else
        {
            if(posY > 0)
            {
                angle = Mathf.PI/2;
            }
            else
            {
                angle = -(Mathf.PI/2);
            }
            
        }
    }
    //Detects when another object is colliding with this object.
    private void OnCollisionEnter2D(Collision2D other)
    {
        //Destroys enemy and laser, instantiates the particle effect and automatically has the self destruct script attached (this was created in the unity 
        //decrements the iteration variable (lives) and plays the camera noise to show a change on screen. Then checks if lives are 0 and destroys the body if true.
        if ((other.gameObject.tag == "Laser") && (alive))
        {
            // The laser is removed on every hit, including hits the enemy survives.
            Destroy(other.gameObject);
            lives--;
            CameraShake.instance.ShakeMeEnemy();
            // lives must be a whole number for this equality to be reached: 3 hits from 3.
            if (lives == 0)
            {
                // alive is cleared only on the killing hit, so a damaged enemy can still hit the
                // earth.
                alive = false;
                Instantiate(enemyDeathEffect, transform.position, transform.rotation);
                GameObject.Find("Main Camera").GetComponent<Points>().incPoints(50);
                Destroy(gameObject);
            }
        }
        //Destroys itself and decreases lives by 1.
        if ((other.gameObject.name == "earth-like") && (alive))
        {
            alive = false;
            CameraShake.instance.ShakeMeEarth();
            Instantiate(enemyHitEarthEffect, transform.position, transform.rotation);
            GameObject.Find("earth-like").GetComponent<Lives>().decLives();
            Destroy(gameObject);
        }
    }
}
