/*
 * Couples a second rigidbody to this object once two snap points come within 0.4 units of each
 * other. Start holds the other body kinematic, turns off damage, hides the parking area, moves the
 * camera anchor and spawns the first interface under the current level. Update checks the snap
 * distance each frame. doJoint then adds a CharacterJoint between the snap points, restores the
 * camera, adds the lights, frees the other body and enables damage.
 */
using UnityEngine;

public class snapHandler : MonoBehaviour {

	public damageTransfer damage;

	public parkDetector parkArea;

	public Transform cameraAnchor;

	public Transform snapA;
	public Transform snapB;
	public Rigidbody bodyOther;

	public GameObject connectInitInterface;
	public GameObject connectInterface;

	public Light[] addedLight;

	Vector3 defaultPos;

	// Use this for initialization
	void Start () {
		parkArea.renderer.enabled = false;

		// The original anchor position is saved before it is moved, so doJoint can put it back.
		defaultPos = cameraAnchor.localPosition;
		Vector3 newPos = cameraAnchor.localPosition;
		newPos.y = 2;
		newPos.z = 0;
		cameraAnchor.localPosition = newPos;
		damage.enabled = false;
		bodyOther.isKinematic = true;

		GameObject obj =  (GameObject)Instantiate(connectInitInterface);
		obj.transform.parent = Main.instance.currentLevel.transform;
	}

	
	void doJoint()
	{
		parkArea.renderer.enabled = true;

		cameraAnchor.localPosition = defaultPos;

		Main.instance.currentLevel.carControl.addLights(addedLight);
		GameObject obj =  (GameObject)Instantiate(connectInterface);
		obj.transform.parent = Main.instance.currentLevel.transform;

		CharacterJoint joint = gameObject.AddComponent<CharacterJoint>();
		joint.connectedBody = bodyOther;
		joint.autoConfigureConnectedAnchor = false;
		joint.anchor = snapA.localPosition;
		joint.connectedAnchor = snapB.localPosition;
		bodyOther.isKinematic = false;
		damage.enabled = true;
		// Disabling this component stops Update, so the joint is only added once.
		enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
		if((snapA.position - snapB.position).magnitude <= 0.4f)
		{
			doJoint();
		}
	}
}
