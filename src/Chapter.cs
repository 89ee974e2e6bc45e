using UnityEngine;

/// <summary>
/// 章节 (one chapter of a degree); only its type is used by the scripts.
/// </summary>
public class Chapter : MonoBehaviour
{
}
