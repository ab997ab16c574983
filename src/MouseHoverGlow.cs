/*
 * Swaps the materials on three renderers while the mouse pointer is over this object's collider,
 * using mat2 during the hover and mat1 after the pointer leaves.
 */
using UnityEngine;

public class MouseHoverGlow : MonoBehaviour
{
	[SerializeField]
	public Renderer rend, rend2, rend3;
	[SerializeField]
	public Material mat1, mat2;

	private void Start()
	{
		// This replaces any Inspector value of rend with this object's own Renderer, so only rend2
		// and rend3 come from the Inspector.
		rend = GetComponent<Renderer>();
	}
	private void OnMouseOver()
	{
		if (gameObject.tag != "Shower")
		{
			rend.materials = new Material[] { mat2 };
			rend2.materials = new Material[] { mat2 };
			rend3.materials = new Material[] { mat2 };
		}
		else
		{
			// Objects tagged "Shower" get two material slots, both filled with the same material.
			rend.materials = new Material[] { mat2, mat2 };
			rend2.materials = new Material[] { mat2, mat2 };
			rend3.materials = new Material[] { mat2, mat2 };
		}
	}
	private void OnMouseExit()
	{
		if (gameObject.tag != "Shower")
		{
			rend.materials = new Material[] { mat1 };
			rend2.materials = new Material[] { mat1 };
			rend3.materials = new Material[] { mat1 };
		}
		else
		{
			rend.materials = new Material[] { mat1, mat1 };
			rend2.materials = new Material[] { mat1, mat1 };
			rend3.materials = new Material[] { mat1, mat1 };
		}
	}
}
