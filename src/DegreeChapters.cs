/*
 * Holds an inspector-assigned array of Chapter objects for this component.
 */
using UnityEngine;
public class DegreeChapters : MonoBehaviour
{
	public Chapter[] chapters;
}
