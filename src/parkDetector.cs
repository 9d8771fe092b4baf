using UnityEngine;

public class parkDetector : MonoBehaviour {

	public bool inside;

	// Use this for initialization
	void Start () {
	
	}

	/// <summary>
	/// Only colliders tagged Parking count; leaving any one clears the flag.
	/// </summary>
	void OnTriggerEnter(Collider other) 
	{
		if(other.tag == "Parking")
			inside = true;
	}

	void OnTriggerExit(Collider other) 
	{
		if(other.tag == "Parking")
			inside = false;
	}

	// Update is called once per frame
	void Update () {
	
	}
}
