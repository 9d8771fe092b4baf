using System.Linq;
using UnityEngine;

public class carController : MonoBehaviour {

	public Light[] lights = new Light[0];

	/// <summary>
	/// Adds a linked trailer's lights to the car's own.
	/// </summary>
	public void addLights(Light[] added)
	{
		lights = lights.Concat(added).ToArray();
	}
}
