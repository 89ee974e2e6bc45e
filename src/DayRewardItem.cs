/*
 * Holds references to a daily reward entry's received marker and effect.
 */
using UnityEngine;

public class DayRewardItem : MonoBehaviour
{
    public GameObject s_IsReceived;
    public GameObject effect;
}
