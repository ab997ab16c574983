using UnityEngine;

/// <summary>
/// Button handlers for the end-of-day box, working through the BarScript on Energybar.
/// </summary>
public class ButtonFunctions : MonoBehaviour {

    //link to the energy bar, to roll with the stats
    [SerializeField]
    public GameObject Energybar;

	// Use this for initialization
	void Start () {

    }
	
	// Update is called once per frame
	void Update () {
        // Every case is empty, so this switch has no effect and only reads DaysPassed each frame.
        switch (Energybar.GetComponent<BarScript>().DaysPassed)
        {
            case 0:
                break;
            case 1:
                break;
            case 2:
                break;
            default:
                break;
        }



    }

    //reset the Fade value to make it fade back in when the button is used. 
    public void ContinueOn()
    {
        // Only acts while BarScript reports FadeEv, so clicks outside the end-of-day fade are
        // ignored.
        if (Energybar.GetComponent<BarScript>().FadeEv)
        {
            Energybar.GetComponent<BarScript>().EndDayBox.SetPosition("Hide", true);
            // The box is hidden before the fade is ended, so it is already moving away while the
            // screen clears.
            Energybar.GetComponent<BarScript>().EndFade();
        }
       
    }
}
