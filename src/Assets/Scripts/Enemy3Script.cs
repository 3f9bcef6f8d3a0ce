using UnityEngine;

/// <summary>
/// Moves along the line from its spawn point through the origin with a sine wobble: y = cof*x +
/// amp*sin(x*insCof).
/// </summary>
public class Enemy3Script : MonoBehaviour
{
    public GameObject enemyDeathEffect;
    public GameObject enemyHitEarthEffect;
    [Range(0.0f, 5f)]
    public float amp = 1f;
    public float cof = 1f;
    [Range(0.0f, 17f)]
    public float insCof = 1f;
    private float xPos;
    private float yPos;
    [Range(0.0f, 5f)]
    public float speed = 0.01f;
    private bool alive = true;

    // Start is called before the first frame update
    void Start()
    {
        xPos = transform.position.x;
        yPos = transform.position.y;
        
        if(xPos > 0)
        {
            // Enemies right of the origin are made to move left, so both sides head toward x = 0.
            // Left spawns rely on speed being positive.
            speed = -Mathf.Abs(speed);
        }

        // This is the slope of the line through the origin, so (4,2) gives 0.5. The wobble term is
        // absent at spawn and appears from the first step.
        cof = yPos/xPos;
    }

    void FixedUpdate()
    {
        // speed here is in units per second, scaled by the fixed step.
        xPos = xPos + speed * Time.fixedDeltaTime;
        yPos = cof * xPos + amp * Mathf.Sin(xPos* insCof);

        transform.position = new Vector3(xPos, yPos, 0f);
    }
//Used by spawner to create enemies with varying positions.
    public void setLocation(int x, int y)
    {
        xPos = x;
        yPos = y;
        transform.position = new Vector3(x, y, 0);

        if(xPos > 0)
        {
            speed = -Mathf.Abs(speed);
        }

        cof = yPos/xPos;
    }

    //Detects when another object is colliding with this object.
    private void OnCollisionEnter2D(Collision2D other)
    {
        //Destroys enemy and laser, instantiates the particle effect and automatically has the self destruct script attached (this was created in the unity online editor).
        if (other.gameObject.tag == "Laser" && alive)
        {
            // alive stops a second contact in the same step from counting twice before Destroy
            // completes.
            alive = false;
            CameraShake.instance.ShakeMeEnemy();
            Instantiate(enemyDeathEffect, transform.position, transform.rotation);
            Destroy(other.gameObject);
            GameObject.Find("Main Camera").GetComponent<Points>().incPoints(25);
            Destroy(gameObject);
        }
        //Destroys itself and decreases lives by 1.
        if (other.gameObject.name == "earth-like" && alive)
        {
            alive = false;
            CameraShake.instance.ShakeMeEarth();
            Instantiate(enemyHitEarthEffect, transform.position, transform.rotation);
            GameObject.Find("earth-like").GetComponent<Lives>().decLives();
            Destroy(gameObject);
        }
    }
}
