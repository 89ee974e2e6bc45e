// Stand-in for the Xffect particle-effect component. Nothing renders: it keeps and reports its state.
using UnityEngine;

namespace Xft
{
	/// <summary>
	/// Calls set fields and log; SetScale logs only when y changes by over 0.01.
	/// </summary>
	public class XffectComponent : MonoBehaviour
	{
		public bool active;
		public Vector2 scale;
		public Transform gravityGoal;

		public void Active() { active = true; Debug.Log("xffect " + name + " active"); }
		public void DeActive() { active = false; Debug.Log("xffect " + name + " stopped at once"); }
		public void StopSmoothly(float fadeTime) { active = false; Debug.Log("xffect " + name + " stopping over " + fadeTime + "s"); }

		public void SetScale(Vector2 scale, string eftName)
		{
			if (Mathf.Abs(scale.y - this.scale.y) > 0.01f) Debug.Log("xffect " + name + " " + eftName + " scale " + scale);
			this.scale = scale;
		}

		public void SetGravityGoal(Transform goal, string eftName)
		{
			gravityGoal = goal;
			Debug.Log("xffect " + name + " " + eftName + " pulled toward " + goal.name);
		}
	}
}
