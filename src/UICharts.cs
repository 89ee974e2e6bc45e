using UnityEngine;

/// <summary>
/// 排行榜界面 (the charts panel); only its type is used by the scripts.
/// </summary>
public class UICharts : MonoBehaviour
{
}
