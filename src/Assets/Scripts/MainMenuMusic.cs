using UnityEngine;

//Separate post processing for starting sound and room music.
 using UnityEngine.Rendering.PostProcessing;
public class MainMenuMusic : MonoBehaviour
{
    public AudioSource mainMenuMusic;
    public PostProcessVolume m_Volume;
    LensDistortion m_LensDistortion;

    // Start is called before the first frame update
    void Start()
    {
        //Lens distortion used for starting music.
        m_LensDistortion = ScriptableObject.CreateInstance<LensDistortion>();
        m_LensDistortion.enabled.Override(true);
        m_LensDistortion.intensity.Override(1.0f);
        // QuickVolume makes a volume on this object's layer at priority 100 with full lens
        // distortion. It replaces whatever m_Volume was assigned.
        m_Volume = PostProcessManager.instance.QuickVolume(gameObject.layer, 100f, m_LensDistortion);

        // An AudioSource must be on this same object.
        mainMenuMusic = GetComponent<AudioSource>();
        mainMenuMusic.Play();
    }

    // Update is called once per frame
    void Update()
    {
    }
}
