/*
 * Only references to a right mark and two wrong marks, each with an object.
 */
using UnityEngine;

public class VictoryText : MonoBehaviour 
{
	public Transform right;
	public Transform wrong_R;
	public Transform wrong_L;
	public GameObject s_Right;
	public GameObject s_Wrong_R;
	public GameObject s_Wrong_L;
}
