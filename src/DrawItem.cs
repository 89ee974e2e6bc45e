/*
 * Forwards a prize pool entry's button click to its Panel_Draw together with this entry's index.
 */
using UnityEngine;

/// <summary>
/// 奖池单项个性化script。嵌入到奖池Prefab。
/// </summary>
public class DrawItem : MonoBehaviour 
{
	#region Fields
	public tk2dSprite bottom;
	public GameObject effect;
	public tk2dSprite item;
	public tk2dTextMesh tCount;
	public Panel_Draw panel_Draw;
	public int tIndex;
	#endregion

	#region Functions
	/// <summary>
	/// 绑定到Prefab按钮的OnClick
	/// </summary>
	void B_Draw()
	{
		// tIndex is set separately on each entry, so ButtonDraw can tell which slot was clicked.
		panel_Draw.ButtonDraw (tIndex);
	}
	#endregion
}
