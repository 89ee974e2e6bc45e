/*
 * Lays out a formation by first showing only the player model chosen by MainUI, then moving four
 * partners into the four seats in the order given by tFormation. Each partner's DragPartner
 * receives its seat, its drag permission from tStatuses and its offset position. Inactive
 * formations hide partner details and show the lock.
 */
using UnityEngine;

public class Formation : MonoBehaviour 
{
	#region Fields
	public FormationType tFormationType;
	public GameObject[] seats;
	public GameObject[] partners;
	public GameObject[] players;
	public string[] tFormation;
	public bool[] tStatuses;
	public bool isActive;
	#endregion

	#region Functions
	public void InitFormation()
	{
		int playerIndex = MainUI.instance.GetEffectPlayer();
		// Five player slots are expected; an index outside 0 to 4 leaves all five hidden.
		for(int i=0;i<5;i++)
		{
			if (i==playerIndex)
			{
				players[i].SetActive(true);
			}
			else
			{
				players[i].SetActive(false);
			}
		}

		for (int i=0; i<4; i++) 
		{
			// Entry i names the partner for seat i, so "2" at entry 0 puts partners[2] in seat 0.
			int index = int.Parse(tFormation[i]);

			partners[index].transform.parent = seats[i].transform;

			DragPartner dp = partners[index].GetComponent<DragPartner>();

			partners[index].transform.localPosition =dp.dragOffset;

			dp.tSeat = (Seat)i;

			// tStatuses is indexed by partner, not by seat.
			dp.canDrag = tStatuses[index];

			if(!isActive)
			{
				dp.childPart.SetActive(false);
				s_Lock.SetActive(true);
			}
			else
			{
				dp.childPart.SetActive(dp.canDrag);

				s_Lock.SetActive(false);
			}
		}
	}
	#endregion

	#region Properties
	public GameObject s_Lock;
	#endregion
}
