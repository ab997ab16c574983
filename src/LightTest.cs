using UnityEngine;

/// <summary>
/// Tints the scene light by remaining energy, so only red changes as energy drops.
/// </summary>
public class LightTest : MonoBehaviour {

    public Light sun;


    //link to the energy bar, to roll with the stats
    public GameObject Energybar;

    //setup for color btw
    [SerializeField]
    public float baseR;
    [SerializeField]
    public float baseG;
    [SerializeField]
    public float baseB;

    public float curR;
    public float curG;
    public float curB;
    
    void Start () {
        // Red is (baseR + 2 x fillAmount) / 255. For example, baseR 50 and fill 100 gives 250/255.
        // Green and blue stay at their base values.
        sun.color = new Color(((baseR + Energybar.GetComponent<BarScript>().fillAmount*2) / 255), (baseG / 255), (baseB / 255));

    }
	
	// Update is called once per frame
	void Update () {
        //uses the energy amount (fillAmount) to scale how dark the game becomes as we lower in energy, keeping the red value to where we like it
        sun.color = new Color(((baseR+Energybar.GetComponent<BarScript>().fillAmount*2)/255), (baseG / 255), (baseB / 255));
        // Copied out only so the current values are visible in the inspector.
        curR = sun.color.r;
        curG = sun.color.g;
        curB = sun.color.b;

    }
}
