using UnityEngine;

/// <summary>
/// 成就达成提示 (the achievement tip); only its type is used by the scripts.
/// </summary>
public class TipsAchieveItem : MonoBehaviour
{
}
