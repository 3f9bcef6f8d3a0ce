using UnityEngine;

/// <summary>
/// Spirals in around the origin. The angle advances by circleSpeed radians per second, and the
/// radius shrinks by circleDecSpeed every physics step.
/// </summary>
public class Enemy2Script : MonoBehaviour
{
    public GameObject enemyDeathEffect;
    public GameObject enemyHitEarthEffect;
    private float startingTime;
    private float xPos;
    private float yPos;
    [Range(0.0f, 3f)]
    public float circleSpeed = 1.0f;
    private float circleSize = 1.0f;
    [Range(0.0f, 0.01f)]
    public float circleDecSpeed = 0.001f;
    private bool alive = true;
    private float time;

    // Start is called before the first frame update
    void Start()
    {

        startingTime = Time.time;
        xPos = transform.position.x;
        yPos = transform.position.y;

        // The radius is the distance from the origin, so (3,4) gives 5.
        circleSize = Mathf.Sqrt(Mathf.Pow(xPos, 2) + Mathf.Pow(yPos, 2));
        // The phase is set so that sin(phase)*r equals x at spawn. Asin only returns -π/2..π/2,
        // which covers the upper half, so the branch below handles y < 0.
        time = Mathf.Asin(xPos/circleSize)/circleSpeed;

        if (yPos < 0)
        {
            // For the lower half, Acos(y/r) gives the angle from the +y axis. That angle is
            // correct when x >= 0.
            time = Mathf.Acos(yPos/circleSize)/circleSpeed;
            
            if(xPos < 0)
            {
                // 4.712 is about 3π/2. With circleSpeed 1, (-3,-4) gives Acos(-0.8) = 2.498, then
                // 4.712 - 0.927 = 3.785, whose sin is -0.6 and cos is -0.8.
                time = 4.712f - (time - Mathf.PI/2);
                Debug.Log(time);
            }
        }
    }

    
    /// <summary>
    /// The position is rebuilt from elapsed time each step rather than accumulated. At a 0.02 s
    /// step, circleDecSpeed 0.001 shrinks the radius by 0.05 per second.
    /// </summary>
    void FixedUpdate()
    {
        //Uses for sinusodial curve.
        xPos= Mathf.Sin((Time.time + time - startingTime)*circleSpeed) * circleSize;
        //Uses Cos of the curve to connect.
        yPos = Mathf.Cos((Time.time + time - startingTime)*circleSpeed) * circleSize;

        //Used to create the spiral.
        circleSize -= circleDecSpeed;
        transform.position = new Vector3(xPos, yPos, 0f);
    }

    //Used by spawner to create enemies with varying positions.
    public void setLocation(int x, int y)
    {
        xPos = x;
        yPos = y;
        transform.position = new Vector3(x, y, 0);

        circleSize = Mathf.Sqrt(Mathf.Pow(xPos, 2) + Mathf.Pow(yPos, 2));
        // Only the Asin phase is set here, which matches the point only when y >= 0.
        time = Mathf.Asin(xPos/circleSize)/circleSpeed;
    }
    //Detects when another object is colliding with this object.
    private void OnCollisionEnter2D(Collision2D other)
    {
        //Destroys enemy and laser, instantiates the particle effect and automatically has the self destruct script attached (this was created in the unity online editor).
        if (other.gameObject.tag == "Laser" && alive)
        {
            // alive blocks a second contact in the same step from scoring again, because Destroy
            // only takes effect at the end of the frame.
            alive = false;
            CameraShake.instance.ShakeMeEnemy();
            Destroy(other.gameObject);
            GameObject.Find("Main Camera").GetComponent<Points>().incPoints(25);
            Instantiate(enemyDeathEffect, transform.position, transform.rotation);
            Destroy(gameObject);
        }
        //Destroys itself and decreases lives by 1.
            if (other.gameObject.name == "earth-like" && alive)
            {
                alive = false;
                CameraShake.instance.ShakeMeEarth();
                // The earth is matched and looked up by its object name, so renaming it breaks
                // both.
                GameObject.Find("earth-like").GetComponent<Lives>().decLives();
                Instantiate(enemyHitEarthEffect, transform.position, transform.rotation);
                Destroy(gameObject);
            }
    }
}
