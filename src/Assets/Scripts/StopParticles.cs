using UnityEngine;

//Destroys particles after a given amount of time.
public class StopParticles : MonoBehaviour
{

    public float lifetime;
    // Start is called before the first frame update
    void Start()
    {
        // lifetime is in seconds. A value of 0 removes the object at the end of this frame.
        Destroy(gameObject, lifetime);
    }
}
