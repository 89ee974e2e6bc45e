/*
 * Holds references to a dialogue box's text, name, icon, animation and click object.
 */
using UnityEngine;

public class Dialogue : MonoBehaviour
{
    public tk2dTextMesh text;
    public tk2dTextMesh name;
    public tk2dSprite icon;

    public AnimationPlay ani;

    public bool isShow = false;

    public GameObject s_Click;
}
