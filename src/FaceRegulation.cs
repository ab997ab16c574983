using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Swaps the displayed face sprite by day count. Days beyond 2 keep whatever face was set last.
/// </summary>
public class FaceRegulation : MonoBehaviour {

    //link to the energy bar, to roll with the stats
    public GameObject Energybar;

    [SerializeField]
    public Image Display;

    /// <summary>
    /// Needs at least three sprites, since days 0 to 2 index into it directly.
    /// </summary>
    public Sprite[] Faces = new Sprite[3];

    // Use this for initialization
    void Start () {
        Display.sprite = Faces[0]; 
    }

    // Update is called once per frame
    void Update () {
        switch (Energybar.GetComponent<BarScript>().DaysPassed)
        {
            case 0:
                Display.sprite = Faces[0];
                break;
            case 1:
                Display.sprite = Faces[1]; 
                break;
            case 2:
                Display.sprite = Faces[2];
                break;
            default:
                break;
        }
    }
}
