/*
 * Declares an empty script component with no fields or methods of its own.
 */
using UnityEngine;

public class amenu : MonoBehaviour {
}
