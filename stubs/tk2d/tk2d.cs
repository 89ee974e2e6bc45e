// Stand-in for the 2D Toolkit (tk2d) components: sprites, text meshes and camera anchors.
// Art is not drawn: a sprite is its name, a text mesh its text.
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
	public string spriteName;
	public Color color = Color.white;
	public Vector3 scale = Vector3.one;
	public void SetSprite(string name) { spriteName = name; }
}

public class tk2dTextMesh : MonoBehaviour
{
	public string text = "";
}

public class tk2dCameraAnchor : MonoBehaviour
{
	public Camera AnchorCamera;
}

public class tk2dSpriteCollectionData : Object
{
}
