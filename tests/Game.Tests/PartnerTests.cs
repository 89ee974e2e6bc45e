/*
 * Checks the partner panel: the turning ring that picks the front partner, dragging partners
 * between the seats of a formation, and locked formations. ShowPartners boots on the Egame
 * channel, opens the panel and runs one second so its setup has finished. Giving it the same
 * temporary folder twice is how a saved formation is read back. Program.Drag is given a partner
 * and a drop target, and the results are read through sprite and label text, Host.Data.formations
 * and each partner's parent seat.
 */
using UnityEngine;
using Xunit;

public class PartnerTests
{
	static UIPanelPartner ShowPartners(string folder = null)
	{
		Host.Boot(ChannelType.Egame, folder);
		UIPanelPartner panel = Host.Get<UIPanelPartner>("UIPanelPartner");
		MainUI.instance.ShowPanel(panel.gameObject);
		Engine.Run(1);
		return panel;
	}

	[Fact]
	public void RingTurnsAQuarterWithButtonsOffAndShowsTheFrontPartner()
	{
		UIPanelPartner panel = ShowPartners();
		Assert.Equal("Partner_One", Host.Sprite("s_CurPartner"));
		// One step into a quarter turn, the buttons are hidden and needPause is off. After a
		// second the buttons are back and the next partner is in front.
		Host.Find("selectPartner").SendMessage("RotateNext", 1);
		Engine.Step();
		Assert.False(Host.Shown("UIPanelPartner/button0"));
		Assert.False(MainUI.instance.needPause);
		Engine.Run(1);
		Assert.True(Host.Shown("UIPanelPartner/button0"));
		Assert.Equal("Partner_Two", Host.Sprite("s_CurPartner"));

		// A mouse move of −4 while dragging must turn the ring back to the first partner. The axis
		// is put back to 0 straight after, so later steps see no movement.
		Input.axes["Mouse X"] = -4;
		Host.Find("selectPartner").SendMessage("OnMouseDown");
		Host.Send("selectPartner", "OnMouseDrag");
		Input.axes["Mouse X"] = 0;
		Assert.Equal("Partner_One", Host.Sprite("s_CurPartner"));

		// Closed in the middle of a turn, the ring lets go of its locks and turns again when reopened.
		Host.Find("selectPartner").SendMessage("RotateNext", 1);
		Engine.Step();
		MainUI.instance.ReturnPanel();
		Assert.True(MainUI.instance.needPause);
		MainUI.instance.ShowPanel(panel.gameObject);
		Host.Send("selectPartner", "RotateNext", 1);
		Assert.Equal("Partner_Two", Host.Sprite("s_CurPartner"));
	}

	[Fact]
	public void DraggingOneOwnedPartnerOntoAnotherSwapsAndSavesTheSeats()
	{
		string folder = System.IO.Directory.CreateTempSubdirectory().FullName;
		ShowPartners(folder);
		Assert.Equal("One Two Three Four", Host.Text("t_FormatDesc0"));
		// Swapping seats 0 and 1 must change the description to "Two One" and reparent partner1
		// under seat0.
		Program.Drag(Host.Find("Formation0/seat0/partner0"), Host.Find("Formation0/seat1/partner1"));
		Assert.Equal("Two One Three Four", Host.Text("t_FormatDesc0"));
		Assert.Same(Host.Find("Formation0/seat0"), Host.Find("Formation0/seat0/partner1").transform.parent.gameObject);

		ShowPartners(folder);
		// The reboot with the same folder must read the swap back as the order "1,0,2,3", with
		// each partner in its new seat.
		Assert.Equal("1,0,2,3", Host.Data.formations[0]);
		Assert.Same(Host.Find("Formation0/seat1"), Host.Find("Formation0/seat1/partner0").transform.parent.gameObject);
		Assert.Equal("Two One Three Four", Host.Text("t_FormatDesc0"));
	}

	[Fact]
	public void PartnerDroppedWithoutATargetGoesBackAndNotOwnedOnesStay()
	{
		ShowPartners();
		Transform partner = Host.Find("Formation0/seat0/partner0").transform;
		// Dropped onto a label, the partner must return to its seat position (0, 0, −0.2). The
		// vectors are compared as strings, so only ToString's precision counts.
		Program.Drag(partner.gameObject, Host.Find("t_FormatDesc4"));
		Assert.Equal(new Vector3(0, 0, -0.2f).ToString(), partner.localPosition.ToString());
		// Partners 2 and 3 are not owned. Dragging them leaves the saved order at "0,1,2,3", and
		// their child part stays hidden.
		Program.Drag(Host.Find("Formation0/seat2/partner2"), Host.Find("Formation0/seat3/partner3"));
		Assert.Equal("0,1,2,3", Host.Data.formations[0]);
		Assert.False(Host.Shown("Formation0/seat2/partner2/childPart"));
	}

	[Fact]
	public void LockedFormationShowsItsLockAndNoPartners()
	{
		ShowPartners();
		// Formation 1 is locked: its lock shows, its partners' parts are hidden and its label
		// reads 未解锁. Formation 0 shows its partners and only player 0.
		Assert.True(Host.Shown("Formation1/s_Lock"));
		Assert.False(Host.Shown("Formation1/seat0/partner0/childPart"));
		Assert.False(Host.Shown("Formation0/s_Lock"));
		Assert.True(Host.Shown("Formation0/seat0/partner0/childPart"));
		Assert.True(Host.Shown("Formation0/player0"));
		Assert.False(Host.Shown("Formation0/player1"));
		Assert.Equal("未解锁", Host.Text("t_FormatDesc1"));
	}
}
