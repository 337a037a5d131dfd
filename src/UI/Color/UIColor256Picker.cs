/*
 * Implements a popup palette for a fixed 16 x 16 grid of 256 colors drawn by a single shader
 * material. Popup resets the hover and selection, stores the callback and opens the shared
 * instance, and _OnInit connects pointer down, enter and exit on the grid image. Each frame
 * _OnUpdate re-reads the mouse into hoveredIndex while the pointer is inside and sends the hovered
 * and selected cells to the shader, and a click inside the grid reports the cell index and closes.
 * Closing without a pick reports -1 instead.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public partial class UIColor256Picker : ManualBehaviour
{
	public const int colCount = 16;

	public const int rowCount = 16;

	public const int kGridSize = 20;

	public const int kPadding = 2;

	[SerializeField]
	public RectTransform pickerTrans;

	[SerializeField]
	public Image selImage;

	[SerializeField]
	public RawImage iconImage;

	public Material colorPanelMat;

	public ComputeBuffer colorBuffer;

	public EventTrigger eventTrigger;

	public int selectedIndex;

	public int hoveredIndex;

	public Action<int> onReturn;

	public bool mouseInBox;

	public static void Popup(Vector2 pos, Action<int> _onReturn)
	{
		// -2 is just a negative placeholder; RefreshMatrial sends any negative hover index to the
		// shader as no cell.
		UIColor256Picker._instance.hoveredIndex = -2;
		UIColor256Picker._instance.selectedIndex = -1;
		UIColor256Picker._instance.onReturn = _onReturn;
		UIColor256Picker._instance.Open();
		UIColor256Picker._instance.rectTrans.anchoredPosition = UIColor256Picker._instance.pickerTrans.anchoredPosition = pos;
	}

	public static void Close()
	{
		UIColor256Picker._instance._Close();
	}

	public static bool isOpened
	{
		get
		{
			if (!(UIColor256Picker._instance == null))
			{
				return UIColor256Picker._instance.active;
			}
			return false;
		}
	}

	public override void _OnCreate()
	{
	}

	public override void _OnDestroy()
	{
	}

	public override bool _OnInit()
	{
		eventTrigger = selImage.GetComponent<EventTrigger>();
		if (eventTrigger == null)
		{
			eventTrigger = selImage.gameObject.AddComponent<EventTrigger>();
		}
		// Three separate entries are built and added only after the clear, so a re-init never
		// stacks duplicate handlers.
		EventTrigger.Entry downEntry = new EventTrigger.Entry
		{
			callback = new EventTrigger.TriggerEvent()
		};
		downEntry.callback.AddListener(OnBoxMouseDown);
		downEntry.eventID = EventTriggerType.PointerDown;
		EventTrigger.Entry enterEntry = new EventTrigger.Entry
		{
			callback = new EventTrigger.TriggerEvent()
		};
		enterEntry.callback.AddListener(OnBoxMouseEnter);
		enterEntry.eventID = EventTriggerType.PointerEnter;
		EventTrigger.Entry exitEntry = new EventTrigger.Entry
		{
			callback = new EventTrigger.TriggerEvent()
		};
		exitEntry.callback.AddListener(OnBoxMouseExit);
		exitEntry.eventID = EventTriggerType.PointerExit;
		eventTrigger.triggers.Clear();
		eventTrigger.triggers.Add(downEntry);
		eventTrigger.triggers.Add(enterEntry);
		eventTrigger.triggers.Add(exitEntry);
		selImage.material = (colorPanelMat = UnityEngine.Object.Instantiate(selImage.material));
		SetMaterialProps();
		return true;
	}

	public override void _OnFree()
	{
		onReturn = null;
		if (colorPanelMat != null)
		{
			UnityEngine.Object.Destroy(colorPanelMat);
			colorPanelMat = null;
		}
		if (colorBuffer != null)
		{
			colorBuffer.Release();
			colorBuffer = null;
		}
	}

	public override void _OnOpen()
	{
		hoveredIndex = -2;
		// selectedIndex stays negative until a click lands on a cell, and _OnClose relies on that
		// to send -1 only when nothing was chosen.
		selectedIndex = -1;
		RefreshMatrial();
		eventSystem.SetSelectedGameObject(base.gameObject);
	}

	public override void _OnClose()
	{
		eventSystem.SetSelectedGameObject(null);
		// A click sets selectedIndex before calling Close, so the callback fires once with the
		// cell and is not followed by a second -1.
		if (selectedIndex < 0 && this.onReturn != null)
		{
			this.onReturn(-1);
		}
	}

	public override void _OnUpdate()
	{
		if (eventSystem.currentSelectedGameObject == base.gameObject && VFInput.cancel)
		{
			Close();
		}
		TestMouseIndex();
	}

	public void SetMaterialProps()
	{
		int buffersId = Shader.PropertyToID("_ColorBuffers");
		if (colorBuffer == null)
		{
			// Cell origins are column or row times 20 plus 2, divided by 342 and shifted by 0.5;
			// cell 17 lies at (22, 22) and becomes about (-0.436, 0.436), with y flipped so rows
			// run downward.
			Vector4[] cellPositions = new Vector4[256];
			for (int i = 0; i < 256; i++)
			{
				int column = i % colCount;
				int row = i / colCount;
				float x = column * kGridSize + kPadding;
				float y = row * kGridSize + kPadding;
				cellPositions[i] = new Vector4(x / 342f - 0.5f, (0f - y) / 342f + 0.5f, -10f, 0f);
			}
			colorBuffer = new ComputeBuffer(cellPositions.Length, 16);
			// The data is uploaded once when the buffer is created, because these positions never
			// change afterward.
			colorBuffer.SetData(cellPositions);
			colorPanelMat.SetBuffer(buffersId, colorBuffer);
		}
		RefreshMatrial();
	}

	public void RefreshMatrial()
	{
		if (colorPanelMat != null)
		{
			// Rows are flipped so that row 0 is the bottom for the shader; index 17 gives row 16 -
			// 1 - 1 = 14 and column 1, sent as (2, 15) because of the +1 offset.
			int selectedRow = rowCount - selectedIndex / colCount - 1;
			int selectedColumn = selectedIndex % colCount;
			// A negative selection becomes -1 on both axes, which the +1 offset turns into 0 for
			// the shader.
			if (selectedIndex < 0)
			{
				selectedRow = -1;
				selectedColumn = -1;
			}
			colorPanelMat.SetInt(ShaderPropertyID._HighLightIDX, selectedColumn + 1);
			colorPanelMat.SetInt(ShaderPropertyID._HighLightIDY, selectedRow + 1);
			int hoveredRow = rowCount - hoveredIndex / colCount - 1;
			int hoveredColumn = hoveredIndex % colCount;
			if (hoveredIndex < 0)
			{
				hoveredRow = -1;
				hoveredColumn = -1;
			}
			colorPanelMat.SetInt(ShaderPropertyID._HoveredIDX, hoveredColumn + 1);
			colorPanelMat.SetInt(ShaderPropertyID._HoveredIDY, hoveredRow + 1);
		}
	}

	// the hover follows the pointer while it is over the grid, and the highlight shows it
	public void TestMouseIndex()
	{
		if (mouseInBox)
		{
			// The synthetic event carries the live mouse position and names selImage as the
			// pointer target, so it passes the target check in OnBoxMouseEnter.
			OnBoxMouseEnter(new PointerEventData(eventSystem) { position = Input.mousePosition, pointerEnter = selImage.gameObject });
		}
		RefreshMatrial();
	}

	public void OnBoxMouseDown(BaseEventData evtData)
	{
		OnBoxMouseEnter(evtData);
		// A press outside the grid leaves hoveredIndex at -1, so nothing is picked and the popup
		// stays open.
		if (hoveredIndex >= 0)
		{
			selectedIndex = hoveredIndex;
			if (this.onReturn != null)
			{
				this.onReturn(selectedIndex);
			}
			Close();
		}
	}

	public void OnBoxMouseEnter(BaseEventData evtData)
	{
		if (evtData != null)
		{
			PointerEventData pointerEventData = evtData as PointerEventData;
			if (pointerEventData != null && pointerEventData.pointerEnter == selImage.gameObject)
			{
				Vector2 localPosition = pointerEventData.GetLocalPosition(selImage.rectTransform);
				// Each cell is 20 units wide; the int cast truncates toward zero, so offsets just
				// left of or above the origin, such as -5, still land in column or row 0.
				int column = (int)(localPosition.x / kGridSize);
				// With y = -70 the row is 3, and with x = 45 the column is 2, giving index 2 + 3 *
				// 16 = 50.
				int row = (int)((0f - localPosition.y) / kGridSize);
				bool inColumns = column < colCount && column >= 0;
				bool inRows = row < rowCount && row >= 0;
				if (inColumns && inRows)
				{
					hoveredIndex = column + row * colCount;
				}
				else
				{
					hoveredIndex = -1;
				}
			}
		}
		mouseInBox = true;
	}

	public void OnBoxMouseExit(BaseEventData evtData)
	{
		hoveredIndex = -1;
		mouseInBox = false;
	}
}
