using UnityEngine;

/// <summary>
/// Orbits pivotObject about z at rotationSpeed degrees per second, where positive is
/// counter-clockwise. Right arrow wins if both arrow keys are held.
/// </summary>
public class PlayerMovement : MonoBehaviour
{
    private AudioSource thrusterNoise;
    public float rotationSpeed;
    public GameObject pivotObject;
    private string buttonPressed;
    public const string RIGHT = "right";
    public const string LEFT = "left";
    private ParticleSystem.ShapeModule psShape;
    private ParticleSystem.EmissionModule psEmission;
    public ParticleSystem particleLauncher;

    // Start is called before the first frame update
    void Start()
     {
        //For some reason, without playing, then pausing the audio noise it will not play when thrusters activated.
        thrusterNoise = GetComponent<AudioSource>();
        thrusterNoise.Play();
        thrusterNoise.Pause();

        // These modules are structs that write through to particleLauncher, so setting fields on
        // these copies still takes effect.
        psShape = particleLauncher.shape;
        psEmission = particleLauncher.emission;

    }

    // Update is called once per frame
    void Update()
    {
        //if right arrow key is pressed then it will be recorded. We assume that we should be going right for the first time.
        //Around the point that the thrusters do not work yet.
        if (Input.GetKey(KeyCode.RightArrow))
        {
            buttonPressed = RIGHT;
        }
        else if (Input.GetKey(KeyCode.LeftArrow))
        {
            buttonPressed = LEFT;
        }
        else
        {
            // Keys are read each frame here and applied on the next physics step.
            buttonPressed = null;
        }
        // Rotation is applied per frame using deltaTime, while speed changes per physics step.
        transform.RotateAround(pivotObject.transform.position, new Vector3(0, 0, 1), rotationSpeed * Time.deltaTime);
    }

            void FixedUpdate()
    {
        //If definitely going right, then thrusters are on, will exaggerate rotation speed in that direction.
        if (buttonPressed == RIGHT)
        {
            thrusterNoise.UnPause();
            psShape.rotation = new Vector3(0,-90,0);
            psEmission.rateOverTime = 25;
            if (rotationSpeed > 0 )
            {
                // Reversing snaps to -40, then adds 10 per step until -250, which takes 21 steps.
                rotationSpeed = -40;
            }
            else if (rotationSpeed > -250)
            {
                rotationSpeed -= 10;
            }
        }

        else if (buttonPressed == LEFT)
        {
            thrusterNoise.UnPause();
            psEmission.rateOverTime = 25;
            psShape.rotation = new Vector3(0,90,0);

            if (rotationSpeed < 0 )
            {
                // Reversing snaps to 40, then adds 10 per step until 250.
                rotationSpeed = 40;
            }
            else if (rotationSpeed < 250)
            {
                rotationSpeed += 10;
            }
            
        }
        
        //If no buttons pressed, the player will rotate back a little (sudo gravity).
        //rotation speed is not incremented in order for the player to try and stay on the circle.
        else
        {
            thrusterNoise.Pause();
            psEmission.rateOverTime = 0;
            // Coasting keeps 90% each step, so 250 drops to about 87 after 10 steps. It never
            // reaches exactly 0.
            rotationSpeed = rotationSpeed * 0.9f;
        }
    }
}
