/*
 * Turns the partners object in quarter-turn steps around its z axis when the player drags sideways
 * or RotateNext is called. A drag past its threshold starts two things: DragOff, which blocks more
 * steps for half a second, and RotateNext, which starts AutoRotate only if no turn is running.
 * While a turn runs, isRota and MainUI's needPause act as locks, and the partner panel stays
 * disabled until the turn ends.
 */
using UnityEngine;
using System.Collections;

public class UISelectPartner : MonoBehaviour 
{
	Vector3 pauseTransform;
	bool pause = false;
	public Camera viewCamera;
	public GameObject partners;
	public bool isRota = false;
	float tMove;
	float theLerp;
	bool canMove = true;
	
	IEnumerator AutoRotate(float autoRota)
	{
		MainUI.instance.needPause = false;
		float theLerp = 0.0f;
		Vector3 startRotate = partners.transform.localRotation.eulerAngles;
		UIPanelPartner.instance.DisableActivate();
		while(isRota)
		{
			// Steps of 0.05 per frame finish the turn in about twenty frames.
			theLerp += 0.05f;
			
			partners.transform.localRotation = Quaternion.Euler(Vector3.Lerp(startRotate, new Vector3(0.0f, 0.0f, autoRota), theLerp));
			
			if(theLerp >= 1)
			{
				isRota = false;
			}
			
			yield return 0;
		}
		UIPanelPartner.instance.GetCurPartner();
		MainUI.instance.needPause = true;
	}
	
	public void RotateNext(int chooseDirect)
	{
		if(isRota == false)
		{
			isRota = true;
			// Snaps the current angle to the nearest quarter: z of 95 gives 95 / 90 ≈ 1.06, which
			// rounds to 1, and with chooseDirect 1 the target is 2 × 90 = 180.
			float zAxis = partners.transform.localRotation.eulerAngles.z % 360;
			int ang = Mathf.RoundToInt(zAxis / 90f);
			
			ang += chooseDirect;
			
			StartCoroutine(AutoRotate(ang * 90));
		}
	}
	
	void OnMouseDown()
	{
		tMove = 0;
	}
	void OnMouseDrag()
	{
		// No step is taken, nor movement counted, during DragOff's half-second pause.
		if(!canMove)
		{
			return;
		}
		if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			tMove += Input.GetTouch(0).deltaPosition.x;
			if(tMove > 20)
			{
				StartCoroutine("DragOff");
				RotateNext(1);
			}
			
			if(tMove < -20)
			{
				StartCoroutine("DragOff");
				RotateNext(-1);
			}
		}
		else
		{
			tMove += Input.GetAxis("Mouse X");
			if(tMove > 3)
			{
				StartCoroutine("DragOff");
				RotateNext(1);
			}
			
			if(tMove < -3)
			{
				StartCoroutine("DragOff");
				RotateNext(-1);
			}
		}
	}
	
	// Closing the panel stops a turn or a drag's pause part way, so their locks are let go here.
	void OnDisable()
	{
		if(isRota)
		{
			isRota = false;
			MainUI.instance.needPause = true;
		}
		canMove = true;
	}
	
	IEnumerator DragOff()
	{
		canMove = false;
		tMove = 0;
		yield return new WaitForSeconds(0.5f);
		canMove = true;
	}
}
