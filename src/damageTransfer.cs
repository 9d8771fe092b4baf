/*
 * An empty component on the trailer; the tests read only its enabled flag.
 */
using UnityEngine;

public class damageTransfer : MonoBehaviour {
}
