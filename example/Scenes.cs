// The host's part: the scenes "main", "UIMain" and "Battle" and the prefab "UI/Tips_BuyProp",
// built in code and wired the way the engine's scene files would wire them.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Scenes
{
	/// <summary>
	/// Copied into MainUI.tChannelType only when "main" is built, so it must be set before that
	/// scene is built to take effect.
	/// </summary>
	public static ChannelType channel = ChannelType.Egame;

	/// <summary>
	/// Gives Engine one builder per scene name and one for the prefab path; it must run before any
	/// of these scenes or the prefab is first requested.
	/// </summary>
	public static void Register()
	{
		Engine.RegisterScene("main", BuildMain);
		Engine.RegisterScene("UIMain", BuildMenu);
		Engine.RegisterScene("Battle", BuildBattle);
		// Object.Instantiate reaches this lambda through Engine.BuildPrefab, so every copy is a
		// new Tips_BuyProp whose children Fill makes, not a clone of a shared object.
		Engine.RegisterPrefab("UI/Tips_BuyProp", () => Fill(new GameObject("Tips_BuyProp").AddComponent<Tips_BuyProp>()).gameObject);
	}

	/// <summary>
	/// Parents first, then zeroes the local position; setting the parent keeps the world position,
	/// so under a parent at (3, 4, 0) the new object would otherwise sit at local (-3, -4, 0).
	/// </summary>
	static GameObject Child(Component parent, string name)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent.transform;
		go.transform.localPosition = Vector3.zero;
		return go;
	}

	/// <summary>
	/// The new component goes through Fill, so its own unset object fields get children as well.
	/// </summary>
	static T Add<T>(Component parent, string name) where T : Component, new()
	{
		return Fill(Child(parent, name).AddComponent<T>());
	}

	/// <summary>
	/// Children get a running index from 0: name "seat" with count 4 gives seat0 to seat3, and a
	/// count of 0 gives an empty array.
	/// </summary>
	static T[] Many<T>(Component parent, string name, int count) where T : Component, new()
	{
		return Enumerable.Range(0, count).Select(i => Add<T>(parent, name + i)).ToArray();
	}

	static GameObject[] Many(Component parent, string name, int count)
	{
		return Enumerable.Range(0, count).Select(i => Child(parent, name + i)).ToArray();
	}

	// Fills a component's unassigned object fields with child objects named after the fields; a field
	// of the game's own type gets that component, filled in turn. Arrays are left to the caller.
	public static T Fill<T>(T component, params string[] skip) where T : Component
	{
		// Only public instance fields are visited, inherited ones included; private fields are
		// never filled.
		foreach (FieldInfo f in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			Type t = f.FieldType;
			// Skipped: fields already holding a reference (a plain object check, so a destroyed
			// object still counts as set), names in skip, fields declared by the engine's classes
			// such as Component.gameObject, which would otherwise be replaced by a child, and
			// Camera fields, which stay as they are.
			if (f.GetValue(component) != null || skip.Contains(f.Name) || f.DeclaringType.Assembly == typeof(GameObject).Assembly || t == typeof(Camera))
			{
				continue;
			}
			if (t == typeof(GameObject))
			{
				f.SetValue(component, Child(component, f.Name));
			}
			else if (t == typeof(Transform))
			{
				f.SetValue(component, Child(component, f.Name).transform);
			}
			else if (typeof(Component).IsAssignableFrom(t))
			{
				Component c = Child(component, f.Name).AddComponent(t);
				// Only component types from MainUI's assembly are filled in turn; types from any
				// other assembly are added without filling.
				f.SetValue(component, t.Assembly == typeof(MainUI).Assembly ? Fill(c) : c);
			}
		}
		return component;
	}

	/// <summary>
	/// GameObjects and Components may be mixed; a null entry, or one of any other type, throws.
	/// </summary>
	static void Hide(params Object[] objects)
	{
		foreach (Object o in objects)
		{
			(o as GameObject ?? ((Component)o).gameObject).SetActive(false);
		}
	}

	// The boot: MainUI with its camera and the battle loading screen, SoundManager, the loader with
	// its logos, and the effect demos.
	static void BuildMain()
	{
		// MainUI itself never goes through Fill; its fields are set by hand, uiCamera being a
		// plain object that holds a Camera.
		GameObject root = new GameObject("MainUI");
		root.AddComponent<AudioSource>();
		MainUI ui = root.AddComponent<MainUI>();
		ui.tChannelType = channel;
		ui.uiCamera = new GameObject("uiCamera");
		ui.uiCamera.AddComponent<Camera>();
		ui.uiCamera.transform.parent = root.transform;
		// Add fills loadingBattle's single-object fields; its two GameObject[] fields are set
		// right after, since Fill leaves arrays null.
		UILoadingBattle loadingBattle = Add<UILoadingBattle>(ui, "loadingBattle");
		loadingBattle.leftPoint = Many(loadingBattle, "leftPoint", 3);
		loadingBattle.rightPoint = Many(loadingBattle, "rightPoint", 3);
		ui.loadingBattle = loadingBattle.gameObject;
		Hide(loadingBattle);

		GameObject sound = new GameObject("SoundManager");
		sound.AddComponent<AudioSource>();
		// One AudioClip per SoundType name; Enum.GetNames lists the names by underlying value, so
		// clips[k] is named after the k-th smallest SoundType.
		sound.AddComponent<SoundManager>().clips = Enum.GetNames(typeof(SoundType)).Select(n => new AudioClip { name = n }).ToArray();

		UILoadGame loader = Fill(new GameObject("UILoadGame").AddComponent<UILoadGame>());
		Hide(loader.loading);

		StopYourEffect stop = Fill(new GameObject("StopYourEffect").AddComponent<StopYourEffect>());
		XftRopeDemo rope = Fill(new GameObject("XftRopeDemo").AddComponent<XftRopeDemo>());
		XftMagicChainDemo chain = Fill(new GameObject("XftMagicChainDemo").AddComponent<XftMagicChainDemo>());
		// Target is the Transform child Fill made; its parent sits at the world origin, so (3, 4,
		// 0) is both its world and local position.
		chain.Target.position = new Vector3(3, 4, 0);
	}

	// The menu: UIMainManager with every panel, the landing screen inactive as the loader expects.
	static void BuildMenu()
	{
		// Panels are made and assigned to m's fields first and Fill(m) runs only near the end, so
		// Fill makes children only for fields still null, such as uiSetting and b_Return used
		// below.
		UIMainManager m = new GameObject("UIMain").AddComponent<UIMainManager>();
		m.playerSelect = Child(m, "UIPlayerSelect").AddComponent<UIPlayerSelect>();
		m.playerSelect.playerModels = Many(m.playerSelect, "playerModel", 5);
		Transform models = Child(m.playerSelect, "Models").transform;
		models.gameObject.AddComponent<UIItemSca>();
		Child(models, "Gears").AddComponent<Gears>();
		// playerModels is set before Fill, so Fill keeps it; Fill returns playerSelect with
		// panel_EndLess made, and EndlessBattle goes under that panel.
		Add<EndlessBattle>(Fill(m.playerSelect).panel_EndLess.transform, "EndlessBattle");
		m.uiLanding = Child(m, "UILanding").AddComponent<UILanding>();
		// Set before Fill so the landing screen points at the real player select rather than at a
		// new empty child named panel_PlayerSelect.
		m.uiLanding.panel_PlayerSelect = m.playerSelect.gameObject;
		Fill(m.uiLanding);
		m.uIUpper = Child(m, "UIUpper").AddComponent<UIUpper>();
		m.uIUpper.gameObject.AddComponent<tk2dCameraAnchor>();
		UIPos upperPos = m.uIUpper.gameObject.AddComponent<UIPos>();
		upperPos.yPos = 4;
		upperPos.incPos = 2;
		m.uIUpper.uiPlayerSelect = m.playerSelect;
		Fill(m.uIUpper);
		m.uiSelectLevel = Child(m, "UISelectLevel").AddComponent<UISelectLevel>();
		for (int i = 0; i < 30; i++)
		{
			// Levels count from 1, six to a chapter counted from 0: i = 13 gives "Level14" with
			// chapter 2 and level 2.
			LevelItem level = Add<LevelItem>(m.uiSelectLevel, "Level" + (i + 1));
			level.chapter = i / 6;
			level.level = i % 6 + 1;
		}
		m.selectLevel = m.uiSelectLevel.gameObject;
		m.uIPanelAchieve = Child(m, "UIPanelAchieve").AddComponent<UIPanelAchieve>();
		// The count comes from MainUI.instance, so "main" must already be built;
		// UIPanelAchieve.OnEnable binds item i to achievement i, so there must be no more items
		// than achievements.
		m.uIPanelAchieve.items = Many<AchieveItem>(m.uIPanelAchieve, "AchieveItem", MainUI.instance.data.achievements.Count);
		Fill(m.uIPanelAchieve);
		foreach (AchieveItem item in m.uIPanelAchieve.items)
		{
			// b_Receive was already made when Many passed each item through Fill, so components
			// can be added to it directly.
			item.b_Receive.AddComponent<tk2dSprite>();
			item.b_Receive.AddComponent<Collider>();
		}
		m.uiCharts = Child(m, "UICharts").AddComponent<UICharts>();
		Many<ChartsItem>(m.uiCharts, "ChartsItem", 3);
		m.tips_General = Child(m, "UITipsFrame").AddComponent<UITipsFrame>();
		m.tips_General.s_Moneys = Many(m.tips_General, "s_Money", 2);
		// levelItem and endlessBattle are excluded, so they stay null on the tips frame.
		Fill(m.tips_General, "levelItem", "endlessBattle");
		Panel_Draw draw = Child(m, "Panel_Draw").AddComponent<Panel_Draw>();
		draw.drawItems = Many<DrawItem>(draw, "DrawItem", 6);
		for (int i = 0; i < 6; i++)
		{
			// Each draw item links back to the panel and knows its index 0 to 5; effect is a child
			// Add made for it.
			draw.drawItems[i].panel_Draw = draw;
			draw.drawItems[i].tIndex = i;
			Hide(draw.drawItems[i].effect);
		}
		// Fill here makes tips_Lack, used below, and keeps drawItems since it is already set.
		m.panel_Draw = Fill(draw).gameObject;
		Child(m, "Background").AddComponent<ScreenAdaption>();
		// Built before Fill(m) and not assigned to any field of m here; it is hidden with the
		// other panels at the end.
		UIPanelPartner partners = BuildPartners(m);
		Fill(m);
		m.b_Return.gameObject.AddComponent<ButtonReturn>();
		// The info panels and tips start hidden and close as panel_Help does.
		GameObject[] infos = { m.uiSetting.panel_Help, m.uiSetting.panel_About, m.uiLanding.componyeInFo, m.uIPanelAchieve.tips_Reward, draw.tips_Lack };
		foreach (GameObject info in infos)
		{
			info.AddComponent<UIHelp>();
		}
		Hide(infos);
		Hide(m.playerSelect.panel_EndLess, m.discountShow);
		m.uiSetting.b_Sound.localPosition = new Vector3(0, -1, 0);
		m.uiSetting.x_On = 0.5f;
		m.uiSetting.x_Off = -0.5f;
		Hide(m.uiLanding, m.playerSelect, m.uiSelectLevel, m.uIPanelAchieve, m.uiPanelSkill, m.uiPanelShop, m.uiCharts, m.uiSetting, m.guideLili,
			m.tips_Achieve, m.tips_Unlock, m.panel_ScoreShop, draw, m.tips_General, partners);
	}

	// The partner panel: the ring of four partners and five formations of four seats.
	static UIPanelPartner BuildPartners(UIMainManager m)
	{
		UIPanelPartner panel = Child(m, "UIPanelPartner").AddComponent<UIPanelPartner>();
		panel.buttons = Many(panel, "button", 2);
		panel.t_FormatDescs = Many<tk2dTextMesh>(panel, "t_FormatDesc", 5);
		panel.formations = Many<Formation>(panel, "Formation", 5);
		for (int f = 0; f < 5; f++)
		{
			Formation formation = panel.formations[f];
			formation.tFormationType = (FormationType)f;
			// Each formation gets four seats but five player objects; only the seats receive
			// partners.
			formation.seats = Many(formation, "seat", 4);
			formation.players = Many(formation, "player", 5);
			formation.partners = new GameObject[4];
			for (int p = 0; p < 4; p++)
			{
				// Seats are centred on the formation: p = 0 to 3 gives x of -1.5, -0.5, 0.5 and
				// 1.5, and formation f sits at height f.
				formation.seats[p].transform.localPosition = new Vector3(p - 1.5f, f, 0);
				DragPartner partner = Add<DragPartner>(formation.seats[p].transform, "partner" + p);
				partner.gameObject.AddComponent<Collider>();
				partner.tPartner = (Partner)p;
				partner.formatId = f;
				// formation.partners holds the same DragPartner objects as the seats, in seat
				// order.
				formation.partners[p] = partner.gameObject;
			}
		}
		// Fill runs last so the arrays set above are kept; it makes selectPartner and
		// s_CurPartner.
		return Fill(panel);
	}

	// The battle: its HUD with the victory, rebirth, endless victory, pause, lose and offer screens,
	// the scene manager with the dialogue panel, and the player's controller.
	static void BuildBattle()
	{
		UIBattleManager b = new GameObject("UIBattleManager").AddComponent<UIBattleManager>();
		b.victory = Child(b, "Victory");
		Victory v = b.victory.AddComponent<Victory>();
		v.aniVictory = b.victory.AddComponent<Animator>();
		// An empty array rather than null, which Fill would otherwise leave.
		v.s_Levels = new Transform[0];
		v.victoryTexts = Many<VictoryText>(v, "VictoryText", 3);
		v.t_GoldCount = Many<tk2dSprite>(v, "t_GoldCount", 5);
		// Fill makes s_Light, bottomVictory1, fire_Effect and buttonShare as plain children, which
		// the next lines give their components.
		Fill(v);
		v.s_Light.AddComponent<tk2dSprite>();
		v.bottomVictory1.AddComponent<BottomVictory>();
		v.fire_Effect.AddComponent<EffectNormal>().waitTime = 1;
		v.buttonShare.AddComponent<Button_share>();
		// Set before Fill(b) so this object is kept; Fill makes the rest of b's fields, such as
		// pause and the boss bars hidden below.
		b.reBorn = Child(b, "ReBorn");
		b.reBorn.AddComponent<ReBorn>();
		Fill(b);
		ShellProp shell = Add<ShellProp>(b, "ShellProp");
		Lose lose = Add<Lose>(b, "Lose");
		Add<FrameCount>(b, "FrameCount");
		Child(b, "Coin").AddComponent<GoldDrop>();
		Child(b, "FallenCoin").AddComponent<GoldDrop>().transform.localPosition = new Vector3(0, -11, 0);
		Hide(v.fire_Effect, v.buttonNext, v.buttonShare, v.t_Gold, v.t_ShareReward, v.tips_ShareReward, v.achieve, v.endEffect);
		Hide(b.victory, b.reBorn, b.endLessVictory, b.pause, b.bossBloodBar, b.bossBloodBar_1, b.bossBloodBar_2, shell, lose);

		SceneManager scene = new GameObject("SceneManager").AddComponent<SceneManager>();
		scene.gameObject.AddComponent<AudioSource>();
		scene.plot = Child(scene, "Plot").AddComponent<Plot>();
		scene.plot.dialogue = Child(scene.plot, "Dialogue").AddComponent<Dialogue>();
		// ani is set before Fill(scene.plot.dialogue), so Fill keeps this AnimationPlay.
		scene.plot.dialogue.ani = scene.plot.dialogue.gameObject.AddComponent<AnimationPlay>();
		scene.plot.dialogue.ani.clip = new AnimationClip { name = "DialogueShow", length = 0.5f };
		scene.plot.dialogue.gameObject.AddComponent<Animation>();
		Fill(scene.plot.dialogue);
		Hide(scene.plot);

		Controller controller = new GameObject("Controller").AddComponent<Controller>();
		controller.shieldEffect = Child(controller, "ShieldEffect");
		// The shield object is hidden after this, so it shows only once Controller.UseShield
		// activates it.
		Fill(controller.shieldEffect.AddComponent<ShieldEffect>());
		controller.speAttackManager = Child(controller, "SpeAttackManager").AddComponent<SpeAttackManager>();
		controller.speAttackManager.speAttacks = Many<SpeAttack>(controller.speAttackManager, "SpeAttack", 3);
		Hide(controller.shieldEffect);
		// The SpeAttack[] becomes Hide's params array itself through array covariance, so each
		// SpeAttack is hidden.
		Hide(controller.speAttackManager.speAttacks);
	}
}
