/*
 * Lets a partner piece in a formation be dragged and swap seats with a matching piece. While
 * canDrag is set, OnMouseDrag follows the first touch on mobile, or the mouse elsewhere, and keeps
 * the piece's z. The trigger callbacks remember an overlapping piece with the same formatId in
 * sameChild and isCheck. On release, CheckSeat swaps the parents and seats if a match is held,
 * reports both seats to MainUI, refreshes the partner panel, and snaps the piece back to
 * dragOffset.
 */
using UnityEngine;

public class  DragPartner : MonoBehaviour
{
		private GameObject sameChild;
		public GameObject childPart;

		private bool isCheck;
		public Partner tPartner;
		public Seat tSeat;

		/// <summary>
		/// canDrag only gates movement. A release still runs CheckSeat.
		/// </summary>
		public  bool canDrag;
		public Camera viewCamera;
		public int formatId;

		private int transformZ = 10;

		//偏移值，执行方法完成后回归原来的状态
		public Vector3 dragOffset = new Vector3 (0f, 0f, -0.2f);

		void Start ()
		{

				viewCamera = MainUI.instance.uiCamera.camera;
		}

		void OnMouseDrag ()
		{
				if (canDrag) {
						Vector3 screenCoord;
						if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android) {
								screenCoord = viewCamera.ScreenToWorldPoint (Input.GetTouch (0).position);
								transform.position = new Vector3 (screenCoord.x, screenCoord.y, transform.position.z);

						} else {
								screenCoord = viewCamera.ScreenToWorldPoint (Input.mousePosition);
								transform.position = new Vector3 (screenCoord.x, screenCoord.y, transform.position.z);
						}
				}
		
		}

		void OnMouseUp ()
		{
				CheckSeat ();
		}

		void OnTriggerEnter (Collider other)
		{
				// Only a piece with a matching formatId is remembered. A later match replaces an
				// earlier one.
				if (other.GetComponent<DragPartner> ().formatId == formatId) {
						sameChild = other.gameObject;
						isCheck = true;
				}
		}

		void OnTriggerExit (Collider other)
		{
				// Leaving any collider other than the remembered one keeps the current match.
				if (other.gameObject == sameChild) {
						sameChild = null;
						isCheck = false;
				}
		}

		private void ChangeSeat ()
		{
				// The other piece's seat is read first, because both seat fields are overwritten
				// below.
				Seat tmpTSeat = sameChild.GetComponent<DragPartner> ().tSeat;
				//记录进行阵型位置转换的父物体的初始位置；
				Transform tmpParent = sameChild.transform.parent;
				//设置碰撞到的部件的父物体为这个部件的父物体；
				sameChild.transform.parent = this.transform.parent;
				sameChild.GetComponent<DragPartner> ().tSeat = tSeat;
				tSeat = tmpTSeat;
				//本部件的父物体设置为碰撞到的部件原来的父物体；
				this.transform.parent = tmpParent;


				// The other piece moves to dragOffset under its new parent. This piece is placed
				// the same way in CheckSeat.
				sameChild.transform.localPosition = dragOffset;

				// The new parent's own parent must carry a Formation, which supplies the formation
				// type for the seat change.
				FormationType tmpFormationType = this.transform.parent.parent.GetComponent<Formation> ().tFormationType;

				MainUI.instance.ChangeFormationSeat (tmpFormationType, tPartner, tSeat, sameChild.GetComponent<DragPartner> ().tPartner, sameChild.GetComponent<DragPartner> ().tSeat);

				UIPanelPartner.instance.UpdateFormatDesc ();
		}

		public  void CheckSeat ()
		{
				if (isCheck) {
						ChangeSeat ();
				}
				// This reset runs whether or not a swap happened, so a dropped piece always
				// returns to its slot.
				transform.localPosition = dragOffset;
			
		}
}
