/*
 * On wake, also in edit mode, each object in objects gets the skin's material: skin1 for Normal,
 * skin2 for Stripes, skin3 for Blue.
 */
using System;

using UnityEngine;

[Serializable]
[ExecuteInEditMode()]
public class sd_barrier : MonoBehaviour
{
	public BarrierSkin skin = BarrierSkin.Normal;
	public Material skin1;
	public Material skin2;
	public Material skin3;
	public GameObject[] objects;
	public virtual void Awake()
	{
		// Any other skin value leaves the materials as they are.
		if (skin == BarrierSkin.Normal)
		{
			foreach (GameObject part in objects)
			{
				part.renderer.material = skin1;
			}
		}
		else if (skin == BarrierSkin.Stripes)
		{
			foreach (GameObject part in objects)
			{
				part.renderer.material = skin2;
			}
		}
		else if (skin == BarrierSkin.Blue)
		{
			foreach (GameObject part in objects)
			{
				part.renderer.material = skin3;
			}
		}
	}
}
