/*
 * An empty component; loadMenu puts it on levelSelect, which also counts as a panel.
 */
using UnityEngine;

public class levelSelectHandler : MonoBehaviour {
}
