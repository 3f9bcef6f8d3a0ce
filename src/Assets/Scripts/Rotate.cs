using UnityEngine;

public class Rotate : MonoBehaviour
{
    //Surpise, surpise, this rotates an object.
    public float rotationSpeed;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // rotationSpeed is in degrees per second about z, independent of frame rate.
        transform.Rotate(new Vector3(0, 0, rotationSpeed) * Time.deltaTime);  
    }
}
