/*
 * Each time the panel is enabled, gives every formation its saved seat order, the saved partner
 * statuses and whether it is open, then rewrites the descriptions and the front-partner sprite.
 * Buttons are hidden while the ring turns and shown again by GetCurPartner.
 */
using UnityEngine;

/// <summary>
/// 伙伴界面: the partner ring and the formations with their saved seat orders.
/// </summary>
public class UIPanelPartner : MonoBehaviour
{
	public static UIPanelPartner instance;

	public UISelectPartner selectPartner;
	public GameObject[] buttons;
	public tk2dSprite s_CurPartner;
	public Formation[] formations;
	public tk2dTextMesh[] t_FormatDescs;

	void Awake()
	{
		instance = this;
	}

	void OnEnable()
	{
		SaveData data = MainUI.instance.data;
		for (int i = 0; i < formations.Length; i++)
		{
			formations[i].tFormation = data.formations[i].Split(',');
			formations[i].tStatuses = data.partners;
			formations[i].isActive = data.formationsOpen[i];
			formations[i].InitFormation();
		}
		UpdateFormatDesc();
		GetCurPartner();
	}

	//转动时按钮不可用
	public void DisableActivate()
	{
		foreach (GameObject button in buttons)
		{
			button.SetActive(false);
		}
	}

	//转动后显示前面的伙伴
	public void GetCurPartner()
	{
		// The ring's z angle in quarter turns picks the front partner: 270 gives 3, and 359.6
		// rounds to 4, which % 4 brings back to 0.
		int front = Mathf.RoundToInt(selectPartner.partners.transform.localRotation.eulerAngles.z / 90f) % 4;
		s_CurPartner.SetSprite("Partner_" + (Partner)front);
		foreach (GameObject button in buttons)
		{
			button.SetActive(true);
		}
	}

	public void UpdateFormatDesc()
	{
		SaveData data = MainUI.instance.data;
		for (int i = 0; i < t_FormatDescs.Length; i++)
		{
			string desc = "";
			foreach (string partner in data.formations[i].Split(','))
			{
				desc += (Partner)int.Parse(partner) + " ";
			}
			t_FormatDescs[i].text = data.formationsOpen[i] ? desc.Trim() : "未解锁";
		}
	}

	void ReturnBack()
	{
		MainUI.instance.ReturnPanel();
	}
}
