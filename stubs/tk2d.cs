// Stand-in for the 2D Toolkit sprite plug-in: not that plug-in, only the members that the game's
// scripts call. A sprite keeps its colour (opaque white at first), sorting order and sprite id; a
// collection finds a sprite's id by its name; an animator keeps whether it plays; a button, while
// enabled, sends its message to its target object when its own object is clicked.
using System;
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
	public Color color = new Color(1f, 1f, 1f, 1f);
	public int SortingOrder;
	public int spriteId;
	public tk2dSpriteCollectionData Collection;

	public void SetSprite(int newSpriteId)
	{
		spriteId = newSpriteId;
	}
}

public class tk2dSpriteCollectionData
{
	public string[] spriteNames = new string[0];

	/// <summary>The index of the named sprite, -1 when the collection has none.</summary>
	public int GetSpriteIdByName(string name)
	{
		return Array.IndexOf(spriteNames, name);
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

public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string messageName = "";

	void OnMouseUp()
	{
		if (enabled) targetObject.SendMessage(messageName);
	}
}
