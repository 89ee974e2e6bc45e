using UnityEngine;

/// <summary>
/// 剧情对话面板: shows guide dialogue lines one by one in a Dialogue; a tap goes to the next line,
/// and bCanEnd is set once the last one is done.
/// </summary>
public class Plot : MonoBehaviour
{
	public Dialogue dialogue;
	public bool bCanEnd = false;

	private RoleDialogue[] lines;
	private int index;

	public void GuideWin(RoleDialogue[] dialogueLines)
	{
		ShowLines(dialogueLines);
	}

	public void GuideSecondWin(RoleDialogue[] dialogueLines)
	{
		ShowLines(dialogueLines);
	}

	public void GuideChaTwo()
	{
		RoleDialogue line = new RoleDialogue();
		line.rolePos = Role.YuRou;
		line.name = "雨柔";
		line.content = "将军，第二章开启了，新的战场在等着我们！";
		ShowLines(new RoleDialogue[] { line });
	}

	void ShowLines(RoleDialogue[] dialogueLines)
	{
		lines = dialogueLines;
		index = 0;
		bCanEnd = false;
		ShowLine();
	}

	void ShowLine()
	{
		dialogue.name.text = lines[index].name;
		dialogue.text.text = lines[index].content;
		dialogue.icon.SetSprite("Role_" + lines[index].rolePos);
		dialogue.isShow = true;
		dialogue.gameObject.SetActive(true);
	}

	void OnMouseDown()
	{
		index++;
		if (index < lines.Length)
		{
			ShowLine();
		}
		else
		{
			dialogue.isShow = false;
			bCanEnd = true;
			gameObject.SetActive(false);
		}
	}
}
