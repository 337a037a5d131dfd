using System;
using UnityEngine;
using UnityEngine.UI;

// One field of a blueprint in the inspector: its value (the field's target id) and first text; an external field
// (from the browser's folder) is updated onto the blueprint only where the blueprint is in that folder.
public class UIBpFieldEntry : MonoBehaviour
{
	public RectTransform rectTrans;
	public Text text;
	public int fieldValue;
	public bool isCustom;
	public bool externalUpdated;
	public Action<int> onRemoveClick;

	public bool active
	{
		get { return gameObject.activeSelf; }
	}

	public void SetField(BlueprintData blueprint, UICustomDescEntryData field, bool incorrectPath)
	{
		fieldValue = field.targetId;
		isCustom = blueprint.customFields.Contains(field);
		externalUpdated = !isCustom && !incorrectPath;
		text.text = field.texts[0];
		gameObject.SetActive(true);
	}
}
