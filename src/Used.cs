/*
 * Holds one public flag, used, for other components to set or read.
 */
using UnityEngine;

public class Used : MonoBehaviour {

	public bool used;

}
