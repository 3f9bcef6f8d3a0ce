using UnityEngine;

public class LaserMove : MonoBehaviour
{

    public float posX;
    public float posY;
    [Range(0.0f, 0.1f)]
    public float speed;
    private float angle = 0;
    //Side the laser was fired on, a laser fired straight up must not turn back as it drifts across x = 0
    private bool fromLeft;
    // Start is called before the first frame update
    void Start()
    {
        posX = transform.position.x;
        posY = transform.position.y;
        fromLeft = posX < 0;

        //Using trigonemetry, calculates the angle when created.
        //Using angles between edge of the graph and any legit x and y values
        if (posX != 0)
        {
            // A left-side laser subtracts along this angle and a right-side laser adds, so both
            // move away from the origin. For example, at (-1,1) it heads up and left.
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
                // 3π/2 has sin -1. With fromLeft false the laser adds, so it moves straight down
                // and away.
                angle = (3*Mathf.PI)/2;
            }
            
        }

        
    }

    void FixedUpdate()
    {
        //Uses angle to move forward, bullets are handled by which direction
        //Trig is used to reduce amount of this game object required (no need for 360 game objects)
        if (fromLeft)
        {
            transform.position = new Vector3(posX - (speed * Mathf.Cos(angle)), posY - (speed * Mathf.Sin(angle)) , 0f);
        }
        else
        {
            transform.position = new Vector3(posX + (speed * Mathf.Cos(angle)), posY + (speed * Mathf.Sin(angle)) , 0f);
        }
         
        //overrides posX and posY and updates its value
        posX = transform.position.x;
        posY = transform.position.y;
        
        //checks if bullet has gone out of screen, then deleted itself
        if ( posX < -8 || posX > 8 || posY < -8 || posY > 8)
        {
            // The laser is removed once it leaves the square from -8 to 8. speed is in units per
            // physics step.
            Destroy(gameObject);
        }

    }

}
