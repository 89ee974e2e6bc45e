/// <summary>
/// Plain data for a formation's text, stats, flags, four member entries and cost, with its text
/// fields starting empty.
/// </summary>
public class FormationDesc
{
	#region Fields
	public string name;
	public string desc;
	public string stats;
	public string hp;
	public string attack;
	public string defence;
	public bool isUlt;
	public bool isHit;
	public string[] member;
	public MoneyType moneyType;
	public string cost;
	#endregion

	#region Constructors
	public FormationDesc()
	{
		name = string.Empty;
		desc = string.Empty;
		stats = string.Empty;
		hp = string.Empty;
		attack = string.Empty;
		defence = string.Empty;
		isUlt = false;
		isHit = false;
		// Four slots, each null until filled; moneyType and cost keep their defaults.
		member = new string[4];
	}
	#endregion
}
