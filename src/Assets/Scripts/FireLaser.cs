using UnityEngine;

public class FireLaser : MonoBehaviour
{
    public GameObject myPrefab;

    //Time between key presses
    [Range(0.0f, 0.5f)]
    public float cooldown;

    //Used to determine when next to fire
    public float timeRemaining;

    // Start is called before the first frame update
    void Start()
    {
        // Starting with a full cooldown means no shot fires on the very first step.
        timeRemaining = cooldown;
    }

    //Adds the laser prefab when space key is pressedd down
    void FixedUpdate()
    {
        // Holding Space fires once per cooldown, so 0.25 gives about 4 shots per second. A
        // cooldown of 0 fires every physics step.
        timeRemaining -= Time.fixedDeltaTime;
        if (Input.GetKey(KeyCode.Space) && timeRemaining <= 0)
        {
            Instantiate(myPrefab, transform.position, transform.rotation);
            timeRemaining = cooldown;
        }
    }
}
