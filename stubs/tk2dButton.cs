/*
 * Replacement for 2D Toolkit's tk2dButton, which no registry serves. The scene wires it to a target
 * object and a message, with an optional argument; a click on its object (pointer down, then up)
 * sends that message to the target only while the button is enabled.
 */
using UnityEngine;

public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string messageName;
	public object messageArgument;

	void OnMouseUp () {
		if (enabled)
			targetObject.SendMessage (messageName, messageArgument);
	}
}
