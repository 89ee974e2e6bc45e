using UnityEngine;

/// <summary>
/// 主界面引导 (the menu guide); only its type is used by the scripts.
/// </summary>
public class UIGuideLili : MonoBehaviour
{
}
