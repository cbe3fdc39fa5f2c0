// Stand-ins for the 2D toolkit's sprite and button, which no registry serves: a sprite keeps its
// colour, sorting order and the name of the sprite it shows; a button calls a method on its target.
using System;
using UnityEngine;

public class tk2dSprite : MonoBehaviour {
	public Color color = new Color (1, 1, 1, 1);
	public int SortingOrder;
	public string spriteName;

	public void SetSprite (string name) {
		spriteName = name;
		Console.WriteLine ("sprite " + gameObject.name + " " + name);
	}
}

/// <summary>
/// Pressed and released on while enabled, it calls ActionUp on targetObject; a press that began while
/// it was disabled calls nothing.
/// </summary>
public class tk2dButton : MonoBehaviour {
	public GameObject targetObject;
	public string ActionUp;
	bool pressed;

	void OnMouseDown () {
		pressed = enabled;
	}

	void OnMouseUp () {
		if (pressed && enabled) {
			targetObject.SendMessage (ActionUp);
		}
		pressed = false;
	}
}
