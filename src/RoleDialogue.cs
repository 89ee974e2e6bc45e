/// <summary>
/// 对话: one line of a guide dialogue, said by a role.
/// </summary>
public class RoleDialogue
{
	public Role rolePos;
	public string name;
	public string content;
}
