using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

/// <summary>
/// 全局管理: the player's saved data, the panel now shown, the click locks, purchases through the
/// store and loading the battle. Lives in the boot scene and is kept across scenes.
/// </summary>
public class MainUI : MonoBehaviour
{
	public static MainUI instance;

	#region 数据表: 新玩家、价格与奖励
	// 金币、技能、鸡腿、护盾 (the order of SaveData.goods)
	static readonly int[] newGoods = { 5000, 3, 3, 3 };
	static readonly Dictionary<ShopItemType, int[]> shopGoods = new Dictionary<ShopItemType, int[]>
	{
		{ ShopItemType.Gold, new int[] { 20000, 0, 0, 0 } },
		{ ShopItemType.SpeAttack, new int[] { 0, 3, 0, 0 } },
		{ ShopItemType.Drumstick, new int[] { 0, 0, 3, 0 } },
		{ ShopItemType.Shield, new int[] { 0, 0, 0, 3 } },
		{ ShopItemType.PackageTwo, new int[] { 10000, 5, 5, 5 } },
		{ ShopItemType.PackageFive, new int[] { 50000, 10, 10, 10 } },
	};
	// DrawReward 顺序; the last three are keys that unlock the next player, partner and formation
	static readonly int[][] drawGoods =
	{
		new int[] { 0, 1, 0, 0 }, new int[] { 0, 2, 0, 0 }, new int[] { 0, 5, 0, 0 },
		new int[] { 0, 0, 0, 1 }, new int[] { 0, 0, 0, 2 }, new int[] { 0, 0, 0, 5 },
		new int[] { 0, 0, 1, 0 }, new int[] { 0, 0, 2, 0 }, new int[] { 0, 0, 5, 0 },
		new int[] { 5000, 0, 0, 0 }, new int[] { 20000, 0, 0, 0 }, new int[] { 100000, 0, 0, 0 },
	};
	// 抽奖价格, by DrawType: gold, points
	static readonly int[] drawPrice = { 2000, 50 };
	// 解锁武将, by Player: currency, price and the store's tool for the Rmb ones
	static readonly string[] playerMoney = { "Gold", "Gold", "Gold", "Rmb", "Rmb" };
	static readonly int[] playerPrice = { 0, 20000, 50000, 6, 10 };
	static readonly ToolType[] playerTool = { ToolType.TOOL1, ToolType.TOOL1, ToolType.TOOL1, ToolType.TOOL11, ToolType.TOOL12 };
	// 过关金币, and the gold one skill point costs
	public static readonly int winGold = 500;
	public static readonly int skillPrice = 1000;
	// 引导: each starts on the first win of its level
	static readonly string[] guideNames = { "FirstWin", "SecondWin", "GuideChaTwo", "GuideDegreeNormal" };
	static readonly int[] guideLevels = { 2, 3, 6, 30 };
	#endregion

	//按钮锁
	public static bool isClick = true;
	public bool isClickable = true;
	public bool isReadyOperate = true;
	public bool needPause = true;
	public bool isAni = true;
	public bool hasReBorned = false;

	public GameObject uiCamera;
	public GameObject loadingBattle;
	public ChannelType tChannelType;
	public SaveData data;

	//当前显示的界面, and the way back: the panels it was reached through, the last one first back
	GameObject panel;
	List<GameObject> way = new List<GameObject>();
	// Showing a panel that is on the way back goes back to it; another one is reached from this one.
	public GameObject currentPanel
	{
		get { return panel; }
		set
		{
			int i = way.IndexOf(value);
			if (i >= 0)
			{
				way.RemoveRange(i, way.Count - i);
			}
			else if (panel != null && value != null && value != panel)
			{
				way.Add(panel);
			}
			panel = value;
		}
	}
	// The panel Return goes to, null for the landing screen; set to the panel shown, Return leads to the landing.
	public GameObject lastActiveObject
	{
		get { return way.Count > 0 ? way[way.Count - 1] : null; }
		set
		{
			way.Clear();
			if (value != panel)
			{
				way.Add(value);
			}
		}
	}
	// On the landing screen no panel is shown, and the landing is what a new panel hides.
	public GameObject selectPanel { get { return currentPanel != null ? currentPanel : UIMainManager.instance.uiLanding.gameObject; } set { currentPanel = value; } }
	public bool isPanelOpen { get { return currentPanel != null; } }

	//战斗类型与关卡
	public BattleType selectBattleType;
	public int curChapter = 0;
	public int curLevel = 1;

	public bool bgm { get { return data.bgm; } set { data.bgm = value; } }
	public bool Sound { get { return data.sound; } set { data.sound = value; } }
	public bool isFirstKill { get { return !data.guides.Contains("FirstKill"); } }

	string SavePath { get { return Path.Combine(Application.persistentDataPath, "save.xml"); } }

	void Awake()
	{
		if (instance != null)
		{
			Destroy(gameObject);
			return;
		}
		instance = this;
		DontDestroyOnLoad(gameObject);
		if (File.Exists(SavePath))
		{
			using (FileStream file = File.OpenRead(SavePath))
			{
				data = (SaveData)new XmlSerializer(typeof(SaveData)).Deserialize(file);
			}
		}
		else
		{
			NewPlayer();
		}
	}

	void NewPlayer()
	{
		data = new SaveData();
		data.goods = (int[])newGoods.Clone();
		data.bgm = true;
		data.sound = true;
		data.stars = new int[30];
		data.players = new bool[] { true, false, false, false, false };
		data.partners = new bool[] { true, true, false, false };
		data.formations = new string[] { "0,1,2,3", "0,1,2,3", "0,1,2,3", "0,1,2,3", "0,1,2,3" };
		data.formationsOpen = new bool[] { true, false, false, false, false };
		data.achievements = new List<AchievementPro>();
		data.achievements.Add(new AchievementPro { id = 1, level = 1, description = "首次进入游戏", currentValue = 1, targetValue = 1, status = AchievementStatus.Ready, rewardType = RewardType.Gold, rewardCount = 1000 });
		data.achievements.Add(new AchievementPro { id = 2, level = 1, description = "累计获得10颗星", currentValue = 0, targetValue = 10, rewardType = RewardType.Drumstick, rewardCount = 3 });
		data.achievements.Add(new AchievementPro { id = 3, level = 1, description = "拥有全部武将", currentValue = 1, targetValue = 5, rewardType = RewardType.Shield, rewardCount = 3 });
		data.guides = new List<string>();
	}

	// 存档, then the top bar shows the new counts
	void Save()
	{
		UpdateProgress();
		using (FileStream file = File.Create(SavePath))
		{
			new XmlSerializer(typeof(SaveData)).Serialize(file, data);
		}
		if (UIMainManager.instance != null)
		{
			UIMainManager.instance.uIUpper.GoldDisplay();
		}
	}

	// 成就进度: the stars won and the players owned; Ready once the target is reached
	void UpdateProgress()
	{
		Progress(2, GetTotalStarCount());
		Progress(3, System.Array.FindAll(data.players, owned => owned).Length);
	}

	void Progress(int id, int value)
	{
		AchievementPro achievement = data.achievements.Find(a => a.id == id);
		achievement.currentValue = Mathf.Clamp(value, 0, achievement.targetValue);
		if (achievement.status == AchievementStatus.Underway && value >= achievement.targetValue)
		{
			achievement.status = AchievementStatus.Ready;
		}
	}

	void AddGoods(int[] goods)
	{
		for (int i = 0; i < 4; i++)
		{
			data.goods[i] += goods[i];
		}
	}

	public int GetGoldCount() { return data.goods[0]; }
	public int GetScoreCount() { return data.points; }

	public int GetTotalStarCount()
	{
		int total = 0;
		foreach (int star in data.stars)
		{
			total += star;
		}
		return total;
	}

	//设置: "0" music, "1" sound; "1" on, "-1" off
	public void ChangeSettingInfo(string kind, string value)
	{
		if (kind == "0")
		{
			data.bgm = value == "1";
		}
		else
		{
			data.sound = value == "1";
		}
		Save();
	}

	public void UpdateGoods(Reward reward)
	{
		data.goods[(int)reward.rewardType] += reward.rewardCount;
		Save();
	}

	public void UpdateAchieve(int id)
	{
		data.achievements.Find(a => a.id == id).status = AchievementStatus.Received;
		Save();
		UIPanelAchieve.instance.OnEnable();
	}

	public void BuyThings(ShopItemType shopItemType)
	{
		AddGoods(shopGoods[shopItemType]);
		Save();
	}

	public void GetShareReward(ShopItemType shopItemType, bool isShare)
	{
		data.goods[(int)shopItemType] += isShare ? 1 : 0;
		Save();
	}

	// 战斗中用掉一个自己的道具
	public void UseGoods(ShopItemType shopItemType)
	{
		data.goods[(int)shopItemType]--;
		Save();
	}

	public void AddPointsCount(int count)
	{
		data.points += count;
		Save();
	}

	// 计费: the store answers, and the named callback on obj gets whether it was paid
	public void Pay(ToolType toolType, GameObject obj, string callback)
	{
		Store.Pay(toolType.ToString(), paid => obj.SendMessage(callback, paid));
	}

	public void Login()
	{
		Store.Login(signedIn => { });
	}

	public void MoreGame()
	{
		Store.MoreGames();
	}

	public void QuitGame()
	{
		Save();
		Application.Quit();
	}

	//抽奖: pays the draw's price and grants the reward; false when the money is too little
	public bool Draw(DrawType drawType, DrawReward reward)
	{
		int price = drawPrice[(int)drawType];
		int money = drawType == DrawType.Gold ? data.goods[0] : data.points;
		if (money < price)
		{
			return false;
		}
		if (drawType == DrawType.Gold)
		{
			data.goods[0] -= price;
		}
		else
		{
			data.points -= price;
		}
		int i = (int)reward;
		if (i < drawGoods.Length)
		{
			AddGoods(drawGoods[i]);
		}
		else
		{
			bool[] owned = reward == DrawReward.KeyPlayer ? data.players : reward == DrawReward.KeyPartner ? data.partners : data.formationsOpen;
			int locked = System.Array.IndexOf(owned, false);
			if (locked >= 0)
			{
				owned[locked] = true;
			}
		}
		Save();
		return true;
	}

	#region 武将
	public string[] GetUnlockPlayer()
	{
		return new string[] { playerMoney[data.player], playerPrice[data.player].ToString() };
	}

	public int GetEffectPlayer()
	{
		return data.ownPlayer;
	}

	//选中武将; an owned one becomes the player of the battles
	public void ChoosePlayer(int player)
	{
		data.player = player;
		if (data.players[player])
		{
			UnlockPlayerChange();
		}
	}

	public void UnlockPlayer(GameObject obj, string callback)
	{
		int player = data.player;
		System.Action<bool> finish = ok =>
		{
			if (ok)
			{
				data.goods[0] -= playerMoney[player] == "Gold" ? playerPrice[player] : 0;
				data.players[player] = true;
				Save();
			}
			obj.SendMessage(callback, ok);
		};
		if (playerMoney[player] == "Gold")
		{
			finish(data.goods[0] >= playerPrice[player]);
		}
		else
		{
			Store.Pay(playerTool[player].ToString(), finish);
		}
	}

	public void UnlockPlayerChange()
	{
		data.ownPlayer = data.player;
		Save();
	}

	public void CancelUnlockPlayer()
	{
		data.player = data.ownPlayer;
	}

	// 未拥有的武将: opens the unlock popup for that battle and answers true
	public bool AskUnlock(BattleType battleType, LevelItem levelItem, EndlessBattle endlessBattle)
	{
		if (data.players[data.player])
		{
			return false;
		}
		UITipsFrame tips = UIMainManager.instance.tips_General;
		tips.battleType = battleType;
		tips.levelItem = levelItem;
		tips.endlessBattle = endlessBattle;
		tips.InitPlayerTips();
		tips.gameObject.SetActive(true);
		return true;
	}
	#endregion

	public void ChangeFormationSeat(FormationType formationType, Partner partner1, Seat seat1, Partner partner2, Seat seat2)
	{
		string[] order = data.formations[(int)formationType].Split(',');
		order[(int)seat1] = ((int)partner1).ToString();
		order[(int)seat2] = ((int)partner2).ToString();
		data.formations[(int)formationType] = string.Join(",", order);
		Save();
	}

	#region 界面
	public void ShowPanel(GameObject shown)
	{
		if (currentPanel != null)
		{
			currentPanel.SetActive(false);
		}
		shown.SetActive(true);
		currentPanel = shown;
	}

	// 返回上一个界面, or to the landing screen at the start of the way
	public void ReturnPanel()
	{
		GameObject back = lastActiveObject != null ? lastActiveObject : UIMainManager.instance.uiLanding.gameObject;
		currentPanel.SetActive(false);
		back.SetActive(true);
		currentPanel = lastActiveObject;
	}

	public void FailToShop()
	{
		UIMainManager.instance.tips_General.gameObject.SetActive(false);
		ShowPanel(UIMainManager.instance.uiPanelShop.gameObject);
	}
	#endregion

	#region 战斗
	public void LoadBattle()
	{
		StartCoroutine("LoadingBattle");
	}

	// Counts frames, since time may be stopped when a battle is left.
	IEnumerator LoadingBattle()
	{
		loadingBattle.SetActive(true);
		audio.Stop();
		Application.LoadLevel("Battle");
		for (int i = 0; i < 90; i++)
		{
			yield return 0;
		}
		loadingBattle.SetActive(false);
	}

	public void BackToMenu(bool toSkill)
	{
		StartCoroutine("LoadingMenu", toSkill);
	}

	IEnumerator LoadingMenu(bool toSkill)
	{
		Time.timeScale = 1;
		Application.LoadLevel("UIMain");
		if (bgm)
		{
			audio.Play();
		}
		yield return 0;
		UIMainManager manager = UIMainManager.instance;
		currentPanel = null;
		lastActiveObject = manager.playerSelect.gameObject;
		ShowPanel(toSkill ? manager.uiPanelSkill.gameObject : selectBattleType == BattleType.Normal ? manager.uiSelectLevel.gameObject : manager.playerSelect.gameObject);
	}

	void BattleToSkill()
	{
		BackToMenu(true);
	}

	public int GetLevelStar(int level)
	{
		return data.stars[(level - 1) % 30];
	}

	//过关: keeps the best stars of the level and grants the gold won
	public void WinLevel(int level, int star)
	{
		data.stars[(level - 1) % 30] = Mathf.Clamp(star, GetLevelStar(level), 3);
		data.goods[0] += winGold;
		Save();
	}
	#endregion

	#region 引导
	// The guide the first win of this level starts, or null once it has run.
	public string GetLevelGuide(int level)
	{
		int i = System.Array.IndexOf(guideLevels, level);
		return i < 0 || data.guides.Contains(guideNames[i]) ? null : guideNames[i];
	}

	void FinishGuide(string guide)
	{
		if (!data.guides.Contains(guide))
		{
			data.guides.Add(guide);
		}
		Save();
	}

	public void FinishWinGuide() { FinishGuide("FirstWin"); }
	public void FinishSecondWinGuide() { FinishGuide("SecondWin"); }
	public void ActiveChaTwo() { FinishGuide("GuideChaTwo"); }
	public void ActiveDegreeNormal() { FinishGuide("GuideDegreeNormal"); }
	public void FinishFirstWinGuide() { FinishGuide("FirstKill"); }
	public void FinishLevelDialogue(int level) { FinishGuide("Dialogue" + level); }

	public void FinishUIGuideStep()
	{
		data.guideStep++;
		Save();
	}
	#endregion
}
