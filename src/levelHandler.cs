/*
 * Holds the level's car controller, which Scene.loadLevel fills in.
 */
using UnityEngine;

public class levelHandler : MonoBehaviour {

	public carController carControl;
}
