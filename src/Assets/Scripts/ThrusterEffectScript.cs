using UnityEngine;

//Script that would have been used to control particle effects.
//Abandoned.
public class ThrusterEffectScript : MonoBehaviour
{
    /// <summary>
    /// These match the RIGHT and LEFT strings in PlayerMovement.
    /// </summary>
    public const string RIGHT = "right";
    public const string LEFT = "left";

    public ParticleSystem particleLauncher;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
    }
}
