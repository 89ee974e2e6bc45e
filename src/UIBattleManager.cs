/*
 * Battle HUD reached through the static instance: it redraws the HP and energy bars, gold and item
 * counters and boss names, and it handles the pause, continue, exit, revive and item buttons.
 * Victory, death, pause and the buy popup freeze play by turning off multitouch and, except on
 * death, Controller.instance.isActive. Pause and buying also set timeScale to 0, and the matching
 * resume paths restore these. canPause is false after victory or death until a paid revive. Most
 * button handlers hold MainUI.isClick as a lock while they run.
 */
using UnityEngine;
using System.Collections;

public class UIBattleManager : MonoBehaviour {

	//全局静态实例,便于方法调用
	public static UIBattleManager instance;

	//血量条对象
	public Transform hpSprite;
	//武将攻击能量条
	public Transform weaponBar;
	//能量条圆点
	public Transform weaponPoint;
	//金币文本
	public tk2dTextMesh goldCount;
	//得分精灵
	public tk2dSprite s_Score;
	//胜利对象
	public GameObject victory;
	//复活对象
	public GameObject reBorn;
	//无尽胜利对象
	public GameObject endLessVictory;
	//暂停时显示的对象
	public GameObject pause;
	//护盾次数文本
	public tk2dTextMesh shieldCount;
	//鸡腿次数文本
	public tk2dTextMesh drumCount;
	//技能次数文本
	public tk2dTextMesh speAttackCount;

	//boss,选将界面120关的血量条背景对象
	public GameObject bossBloodBar;
	//boss头上的顶部名字文本
	public tk2dSprite bossName;
	//第一个boss血量条对象
	public GameObject bossBloodBar_1;
	//第二个boss血量条对象
	public GameObject bossBloodBar_2;

	//防暂停锁
	public bool isPause = false;

	//决定是否激活暂停功能
	public bool canPause = true;

	//武将头像精灵
	public tk2dSprite headSprite;
	
	/// <summary>
	/// Init reads MainUI.instance, so MainUI must already exist when this Awake runs.
	/// </summary>
	void Awake () {
		instance = this;
		Init();
	}

	//界面初始化方法
	void Init(){
		if(MainUI.instance.selectBattleType == BattleType.EndLess) {
			s_Score.SetSprite("Score_1");
			s_Score.scale = new Vector3(0.6f, 0.6f, 1);
		}
	}

	//更新血量条方法
	public void UpdateHpDisplay (int num1, int num2)
	{
		// Scales the bar to 1 minus num1/num2, so num1 3 and num2 10 give 0.7. The float cast
		// avoids integer division, which would give 0 for any num1 below num2 and so a full bar.
		hpSprite.localScale = new Vector3 (1 - (float)num1 / num2, 1, 1);
	}

	//跟新能量条方法
	public void UpdateWeaponBar (float percent)
	{
		// A percent of 0.25 leaves an x scale of 0.75. The value is not clamped, so a percent
		// above 1 gives a negative, mirrored scale.
		weaponBar.localScale = new Vector3 (1 - percent, 1, 1);
	}

	//更新金钱数方法
	public void UpdateGoldCount (int count)
	{
		goldCount.text = count.ToString ();
	}

	//更新护盾数量方法
	public void UpdateShieldCount (int num)
	{
		shieldCount.text = num.ToString ();
	}

	//更新鸡腿数量方法
	public void UpdateDrumCount (int num)
	{
		drumCount.text = num.ToString ();
	}

	//更新技能次数方法
	public void UpdateSpeAttackCount (int num)
	{
		speAttackCount.text = num.ToString ();
	}

	//Battle战斗界面胜利时调用方法,暂停场景中对象运作
	public void BattleVictory ()
	{
		//将当前按钮消息推送中心设置为false
		Input.multiTouchEnabled = false;

		Controller.instance.isActive = false;

		canPause = false;

		victory.SetActive (true);

		victory.SendMessage ("BeVictory", SendMessageOptions.DontRequireReceiver);
	}

	//Battle战斗界面失败时调用方法
	public void IsDead ()
	{
		//将当前按钮消息推送中心设置为false
		Input.multiTouchEnabled = false;

		canPause = false;

		reBorn.SetActive (true);

		// Sent with the default options, so Unity logs an error if nothing on reBorn handles
		// BeReBorn.
		reBorn.SendMessage ("BeReBorn");
	}

	/// <summary>
	/// Revive purchase: holds isClick for five frames, then charges TOOL19 and lets MainUI report
	/// the result to ReFinish.
	/// </summary>
	IEnumerator ReBornConfirm()
	{
		if (MainUI.isClick) {
			MainUI.isClick = false;
						
			for(int i = 0; i < 5; i++) {
				yield return 0;
			}
			
			MainUI.instance.Pay(ToolType.TOOL19, this.gameObject, "ReFinish");
		}
	}

	IEnumerator ReFinish(bool arg)
	{
		if (arg) {
			// Time resumes first, and each yield puts a frame between restoring time, reviving the
			// controller and adding 3 points.
			Time.timeScale = 1;
			yield return 0;
			Controller.instance.gameObject.SetActive (true);
			Controller.instance.ReBorn ();
			yield return 0;								
			MainUI.instance.AddPointsCount (3);
			canPause = true;
			SceneManager.instance.AddUseReborn ();
			reBorn.SetActive (false);
			Input.multiTouchEnabled = true;
		}
		// Released even when payment fails, which leaves the revive panel up for another choice.
		MainUI.isClick = true;
	}

	//EndlessBattle战斗界面胜利时调用方法,暂停场景中对象运作
	public void EndLessVictory ()
	{
		//将当前按钮消息推送中心设置为false
		Input.multiTouchEnabled = false;

		Controller.instance.isActive = false;

		canPause = false;

		endLessVictory.SetActive (true);
	}

	//暂停按钮方法
	public void GamePause ()
	{
		SoundManager.instance.PlaySound (SoundType.PauseGame);
		// The sound plays even when canPause is false after victory or death.
		if (canPause) {
			//暂停时将当前按钮消息推送中心设置为false
			Input.multiTouchEnabled = false;
			//停止当前时间运作
			Time.timeScale = 0;
			//停止控制器动作
			Controller.instance.isActive = false;
			pause.SetActive (true);
			// Music is paused only when the bgm setting is on, matching ContinueGame, which
			// resumes it only then.
			if (MainUI.instance.bgm) {
				SceneManager.instance.audio.Pause ();
			}
		}
	}

	//继续按钮方法
	public void ContinueGame ()
	{
		if (MainUI.isClick) {
			//将当前按钮消息推送中心设置为True
			Input.multiTouchEnabled = true;
			//停止按钮尖锐
			MainUI.isClick = false;
			SoundManager.instance.PlaySound (SoundType.PauseGame);
			//恢复当前时间运作
			Time.timeScale = 1;
			//恢复控制器动作
			Controller.instance.isActive = true;
			pause.SetActive (false);
			//开启按钮尖锐
			MainUI.isClick = true;
			if (MainUI.instance.bgm) {
				SceneManager.instance.audio.Play ();
			}
		}
	}

	//离开按钮方法
	public void ExitGame ()
	{
		if (MainUI.isClick) {
			// Reports the current level as failed to Umeng analytics before leaving the battle.
			Umeng.GA.FailLevel (SceneManager.instance.level.ToString ());
			MainUI.isClick = false;
			//将当前按钮消息推送中心设置为false
			Input.multiTouchEnabled = false;
			SoundManager.instance.PlaySound (SoundType.PauseGame);
			//开启按钮尖锐
			MainUI.isClick = true;
			SceneManager.instance.ExitBattle ();
		}
	}

	//boss显示名字方法
	public void BossNameDisplay (MonsterType bossName)
	{
		// Monsters not listed here leave the previous name sprite in place.
		switch (bossName) {
		//第二关BOSS吕布顶部名字显示
		case MonsterType.BossLvBu:
			this.bossName.SetSprite ("LvBu");
			break;
		//第四关BOSS张角顶部名字显示
		case MonsterType.BossZhangjiao:
			this.bossName.SetSprite ("ZhangJiao");
			break;
		//第六关BOSS董卓顶部名字显示
		case MonsterType.BossDongzhuo:
			this.bossName.SetSprite ("DongZhuo");
			break;
		//第八关BOSS貂蝉顶部名字显示
		case MonsterType.BossDiaoChan:
			this.bossName.SetSprite ("DiaoChan");
			break;
		//第十关BOSS蔡文姬顶部名字显示
		case MonsterType.BossCaiWenji:
			this.bossName.SetSprite ("CaiWenji");
			break;
		//第十一关BOSS袁绍顶部名字显示
		case MonsterType.BossYuanShao:
			this.bossName.SetSprite ("YuanShao");
			break;
		//第十二关BOSS孙尚香顶部名字显示
		case MonsterType.BossSunShangxiang:
			this.bossName.SetSprite ("SunShangxiang");
			break;
		default:
			break;
		}
	}

	//购买道具时调用方法
	public void BuyProp (ShopItemType shopItemType)
	{
		// Freezes input, time and the controller before spawning the popup; Tips_BuyProp undoes
		// all three when it buys or closes.
		Input.multiTouchEnabled = false;
		Time.timeScale = 0;
		Controller.instance.isActive = false;
		// The prefab must exist at UI/Tips_BuyProp under a Resources folder, or obj is null.
		GameObject obj = Instantiate (Resources.Load ("UI/Tips_BuyProp", typeof(GameObject)), Vector3.zero, Quaternion.identity) as GameObject;
		obj.transform.parent = this.transform;
		obj.transform.localPosition = new Vector3 (0, 0, -5);
		Tips_BuyProp tBuyProp = obj.GetComponent<Tips_BuyProp> ();
		// Set right after Instantiate, before any popup button can run, because BuyItem and
		// BuyItemFinish switch on it.
		tBuyProp.shopItemType = shopItemType;
		switch (shopItemType) {
		case ShopItemType.Drumstick:
			tBuyProp.s_Item.SetSprite ("Pay_Heal");
			break;
		case ShopItemType.Shield:
			tBuyProp.s_Item.SetSprite ("Pay_Shield");
			break;
		case ShopItemType.SpeAttack:
			tBuyProp.s_Item.SetSprite ("Pay_SpeAttack");
			break;
		default:
			break;
		}
	}

	//右方形按钮方法
	IEnumerator UseDrum ()
	{
		if (MainUI.isClick) {
			// Holds isClick through the 0.02 s wait so repeated taps start no second use;
			// UseShield and UseSpeAttack follow the same pattern.
			MainUI.isClick = false;
			SoundManager.instance.PlaySound (SoundType.ButtonNormal);
			yield return new WaitForSeconds (0.02F);
			Controller.instance.UseDrum ();

			MainUI.isClick = true;
		}
	}

	//收方形按钮方法
	IEnumerator UseShield ()
	{
		if (MainUI.isClick) {
			MainUI.isClick = false;
			SoundManager.instance.PlaySound (SoundType.ButtonNormal);
			yield return new WaitForSeconds (0.02F);
			Controller.instance.UseShield ();
			MainUI.isClick = true;
		}
	}

	//左圆形技能按钮方法
	IEnumerator UseSpeAttack ()
	{
		if (MainUI.isClick) {
			MainUI.isClick = false;
			SoundManager.instance.PlaySound (SoundType.ButtonNormal);
			yield return new WaitForSeconds (0.02F);
			Controller.instance.UseSpeAttack ();
			MainUI.isClick = true;
		}
	}
}
