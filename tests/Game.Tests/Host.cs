using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Test helper: boots the game through the start's own scene builders on fresh saved data.
public static class Host
{
	public static void Boot(ChannelType channel = ChannelType.Egame, string data = null, Action eachFrame = null)
	{
		Engine.Reset();
		MainUI.isClick = true;
		Store.answerPaid = false;
		Store.asked.Clear();
		Application.persistentDataPath = data ?? Directory.CreateTempSubdirectory().FullName;
		Scenes.channel = channel;
		Scenes.Register();
		Engine.LoadScene("main");
		while (Engine.objects.Any(o => o.name == "UILoadGame"))
		{
			Engine.Step();
			eachFrame?.Invoke();
		}
		Engine.Run(0.5f);
	}

	// Boots, then enters a level (0 for the endless battle) with the first player.
	public static void Battle(int level)
	{
		Boot();
		MainUI.instance.curChapter = (level - 1) / 6;
		MainUI.instance.curLevel = (level - 1) % 6 + 1;
		MainUI.instance.selectBattleType = level == 0 ? BattleType.EndLess : BattleType.Normal;
		MainUI.instance.LoadBattle();
		Engine.Run(2);
	}

	public static GameObject Find(string name)
	{
		return Engine.Find(name);
	}

	public static bool Shown(string name)
	{
		return Find(name) != null;
	}

	// A tap: the message goes to the active object, then frames run.
	public static void Send(string name, string message, object value = null, float seconds = 1)
	{
		Find(name).SendMessage(message, value);
		Engine.Run(seconds);
	}

	public static T Get<T>(string name) where T : Component
	{
		return Engine.objects.Last(o => ("/" + Engine.PathOf(o)).EndsWith("/" + name)).GetComponent<T>();
	}

	public static string Text(string name)
	{
		return Get<tk2dTextMesh>(name).text;
	}

	public static string Sprite(string name)
	{
		return Get<tk2dSprite>(name).spriteName;
	}

	public static SaveData Data { get { return MainUI.instance.data; } }
}
