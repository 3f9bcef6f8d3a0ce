using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shakes are offsets from the position captured in Start. Any other movement of this camera is
/// overwritten when a shake ends.
/// </summary>
public class CameraShake : MonoBehaviour
{
    //Make this script easily accessible
    public static CameraShake instance;
    //The position of the camera
    private Vector3 startPos;

    //Called before Start()
    void Awake()
    {
        // The last CameraShake to wake becomes the shared instance. Enemies call it directly, so
        // one must exist in the scene before any collision.
        instance = this;
    }

    // Start is called before the first frame update
    void Start()
    {
        //Find the start position or current position
        startPos = transform.position;
    }

//Wonderfully sets off the coroutine to start showing the earth to be shaking
     public void ShakeMeEarth()
    {
        // An earth hit makes 5 jumps of up to 0.4 on x and y, 0.05 s apart, which is about 0.25 s
        // in all.
        StartCoroutine(EarthShake());
    }

    //If the earth is hit, it will shake to show a change has occured
    IEnumerator EarthShake()
    {
        //The function loops 5 times to show cameras shake
        for (int i = 0; i < 5; i++)
        {
            //Every iteration of the lopp, the camera exaggerates its current position and changes x and y values by a random amount
            //Must keep its z as it is supposed to 
            transform.position = new Vector3(startPos.x + Random.Range(-0.4f, 0.4f), startPos.y + Random.Range(-0.4f, 0.4f), transform.position.z);
            //Shows the camera moving by pausing processing
            yield return new WaitForSeconds(0.05f);
        }
        //Lets the camera go back to its original resting position
        transform.position = startPos;
    }

    //Wonderfully sets off the coroutine to start showing the enemy is hit
         public void ShakeMeEnemy()
    {
        // An enemy hit makes 3 jumps of up to 0.2, about 0.15 s. Running shakes are not stopped,
        // so overlapping ones interleave, and the last to finish restores startPos.
        StartCoroutine(EnemyShake());
    }

    //If an enemy is hit, it will shake to show a change has occured
    IEnumerator EnemyShake()
    {
        //The function loops 3 times to show cameras shake
        for (int i = 0; i < 3; i++)
        {
            //Every iteration of the lopp, the camera exaggerates its current position and changes x and y values by a random amount
            //Must keep its z as it is supposed to 
            transform.position = new Vector3(startPos.x + Random.Range(-0.2f, 0.2f), startPos.y + Random.Range(-0.2f, 0.2f), transform.position.z);
            //Shows the camera moving by pausing processing
            yield return new WaitForSeconds(0.05f);
        }
        //Lets the camera go back to its original resting position
        transform.position = startPos;
    }
}
