// Stand-in for 2D Toolkit (tk2d): its sprite, button and sprite animator, with only the members
// src/ uses. There is no renderer and no sprite art, so a sprite keeps the name it was set to.
using System.Linq;
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
	public Color color = new Color(1f, 1f, 1f, 1f);

	/// <summary>The name of the sprite shown.</summary>
	public string spriteName;

	public void SetSprite(string name)
	{
		spriteName = name;
	}
}

/// <summary>
/// Pressed and released (OnMouseDown, then OnMouseUp), an enabled button sends the message named
/// by ActionUp to every active object's scripts.
/// </summary>
public class tk2dButton : MonoBehaviour
{
	public string ActionUp;

	private void OnMouseUp()
	{
		if (enabled && !string.IsNullOrEmpty(ActionUp))
		{
			foreach (var obj in EngineLoop.Objects.Where(o => o.activeInHierarchy).ToList())
			{
				obj.SendMessage(ActionUp);
			}
		}
	}
}

public class tk2dSpriteAnimator : MonoBehaviour
{
	public bool Playing;

	public void Play()
	{
		Playing = true;
	}
}
