using UnityEngine;

//simple function that when you hover the mouse over an object the outline will appear
public class FridgeMouseHoverGlow : MonoBehaviour {

    [SerializeField]
    Renderer rend;

    [SerializeField]
    Renderer rend1;

    [SerializeField]
    Renderer rend2;

    [SerializeField]
    public Material mat1;
    [SerializeField]
    public Material mat2;

    void Start()
    {
        
        // Reading .material makes a per-renderer copy, so changing the shader here does not touch
        // the shared mat1 asset.
        rend.material = mat1;
        rend.material.shader = Shader.Find("Standard");
        rend1.material = mat1;
        rend1.material.shader = Shader.Find("Standard");
        rend2.material = mat1;
        rend2.material.shader = Shader.Find("Standard");
    }
    //setting the outline thanks to the shader cool effect
    void OnMouseEnter()
    {
       
        rend.material = mat2;
        // Shader.Find needs the shader included in the build, or it returns null in a player.
        rend.material.shader = Shader.Find("Outlined/Silhouetted Diffuse");
        rend1.material = mat2;
        rend1.material.shader = Shader.Find("Outlined/Silhouetted Diffuse");
        rend2.material = mat2;
        rend2.material.shader = Shader.Find("Outlined/Silhouetted Diffuse");


    }
    //shade out the outline when the mouse leaves the object
    void OnMouseExit()
    {
        rend.material = mat1;
        rend.material.shader = Shader.Find("Standard");
        rend1.material = mat1;
        rend1.material.shader = Shader.Find("Standard");
        rend2.material = mat1;
        rend2.material.shader = Shader.Find("Standard");
    }
}
