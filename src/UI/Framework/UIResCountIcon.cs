using System;
using UnityEngine;
using UnityEngine.EventSystems;

// An icon of a signal (or item) with a count; a press on it hands its signal id to OnPointerDownAction.
public class UIResCountIcon : MonoBehaviour, IPointerDownHandler
{
	public int signalId;

	public Action<int> OnPointerDownAction;

	public void OnPointerDown(PointerEventData eventData)
	{
		OnPointerDownAction?.Invoke(signalId);
	}
}
