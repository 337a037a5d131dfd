/*
 * Implements a popup palette that shows 225 picker cells, four fixed cells and up to 80 recently
 * used colors, all drawn by shaders that read per-cell data from compute buffers. Popup configures
 * the single shared instance and opens it, _OnInit builds the materials and buffers through
 * SetMaterialProps, and pointer handlers turn the mouse position into hover indices that
 * RefreshMatrial pushes to the shaders. A click or the default button stores the result in
 * selectingIndex, reports it through onReturn and closes. _OnClose then compares selectingIndex
 * with selectedIndex to decide whether to push the pick onto the recent list or to send a fallback
 * result.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public partial class UIColor249Picker : ManualBehaviour
{
	/// <summary>
	/// With rowCount this gives the 25 x 9 = 225 cells in pickColors, and the same factors scale
	/// pointer positions in OnBoxMouseEnter.
	/// </summary>
	public const int colCount = 25;

	public const int rowCount = 9;

	public const int kGridSize = 11;

	public const int kGridSpacing = 2;

	[SerializeField]
	public RectTransform pickerTrans;

	[SerializeField]
	public RectTransform defaultColorBtnRect;

	[SerializeField]
	public RawImage pickImage;

	[SerializeField]
	public RawImage standardImage;

	[SerializeField]
	public RawImage recentImage;

	[SerializeField]
	public UIButton defaultColorBtn;

	[SerializeField]
	public Image defaultColorImg;

	[SerializeField]
	public Text defaultColorText;

	[SerializeField]
	public Sprite defaultColorSprite;

	public Material pickMat;

	public ComputeBuffer pickBuffer;

	public Material standardMat;

	public ComputeBuffer standardBuffer;

	public Material recentMat;

	public ComputeBuffer recentBuffer;

	/// <summary>
	/// Each Color is one shader record: r holds a color index (-1 marks an empty recent slot, -2
	/// marks the fixed cells) and g holds a packed grid position, as the loops in SetMaterialProps
	/// and RefreshRecentColor show.
	/// </summary>
	public Color[] pickColors;

	public Color[] standardColors;

	public Color[] recentColors;

	public EventTrigger eventTrigger;

	/// <summary>
	/// Index that was current when Popup ran; _OnClose compares it with selectingIndex to learn
	/// whether a new color was picked.
	/// </summary>
	public int selectedIndex;

	public int selectingIndex;

	/// <summary>
	/// Square-root mapped form of the selection, used only while needMappingTo256 is set; _OnClose
	/// maps it back by squaring.
	/// </summary>
	public int selected256Index;

	/// <summary>
	/// The hovered fields use -1 for "no cell", and RefreshMatrial sends them to the shaders plus
	/// one, so "none" arrives there as 0.
	/// </summary>
	public int hoveredPickIndex;

	public int hoveredStandardIndex;

	public int hoveredRecentIndex;

	public int defaultIndex;

	public bool needMappingTo256;

	public bool resetInputOnClose;

	public Action<int> onReturn;

	public bool pointerIn;

	public static void Popup(Vector2 pos, int currSelectColorIndex, int defaultColorIndex, Action<int> _onReturn, bool needMappingTo256 = false)
	{
		// The default button is re-enabled first so that the else branch below can hide it again
		// for calls that pass a negative default.
		UIColor249Picker._instance.defaultColorBtn.gameObject.SetActive(value: true);
		// Both indices start equal; only a pick that changes selectingIndex makes _OnClose treat
		// the popup as having produced a new color.
		UIColor249Picker._instance.selectedIndex = currSelectColorIndex;
		UIColor249Picker._instance.selectingIndex = currSelectColorIndex;
		UIColor249Picker._instance.needMappingTo256 = needMappingTo256;
		if (needMappingTo256)
		{
			// Maps the index to a square-root scale: index 64 gives sqrt(64 * 256) = 128, and
			// _OnClose's 128 * 128 / 256 = 64 undoes it.
			UIColor249Picker._instance.selected256Index = (int)(Mathf.Sqrt(currSelectColorIndex * 256) + 0.5);
		}
		if (defaultColorIndex >= 0)
		{
			UIColor249Picker._instance.defaultIndex = defaultColorIndex;
			// Removing the handler before adding it keeps exactly one subscription even when Popup
			// runs many times on the same instance.
			UIColor249Picker._instance.defaultColorBtn.onClick -= UIColor249Picker._instance.OnDefaultColorBtnClick;
			UIColor249Picker._instance.defaultColorBtn.onClick += UIColor249Picker._instance.OnDefaultColorBtnClick;
			// Uses white text when the default swatch lies within squared distance 0.2475 of
			// mid-gray and has alpha above 0.1, and black text otherwise.
			UIColor249Picker._instance.defaultColorText.color = ((!(Maths.SqrMagnitude(UIColor249Picker._instance.defaultColorImg.color.r - 0.5f, UIColor249Picker._instance.defaultColorImg.color.g - 0.5f, UIColor249Picker._instance.defaultColorImg.color.b - 0.5f) < 0.24749999) || !(UIColor249Picker._instance.defaultColorImg.color.a > 0.1f)) ? Color.black : Color.white);
			UIColor249Picker._instance.defaultColorImg.sprite = UIColor249Picker._instance.defaultColorSprite;
			UIColor249Picker._instance.defaultColorBtn.enabled = true;
		}
		else
		{
			UIColor249Picker._instance.defaultColorBtn.enabled = false;
			UIColor249Picker._instance.defaultColorBtn.onClick -= UIColor249Picker._instance.OnDefaultColorBtnClick;
			UIColor249Picker._instance.defaultColorBtn.gameObject.SetActive(value: false);
		}
		UIColor249Picker._instance.onReturn = _onReturn;
		// Open comes before the positioning, and the callback is stored before it, so the open
		// hooks already see the new onReturn.
		UIColor249Picker._instance.Open();
		UIColor249Picker._instance.rectTrans.anchoredPosition = UIColor249Picker._instance.pickerTrans.anchoredPosition = pos;
	}

	public static void Close()
	{
		UIColor249Picker._instance._Close();
	}

	public static bool isOpened
	{
		get
		{
			if (!(UIColor249Picker._instance == null))
			{
				return UIColor249Picker._instance.active;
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
		// Reuses an EventTrigger already on the pick image and adds one only if none exists.
		eventTrigger = pickImage.GetComponent<EventTrigger>();
		if (eventTrigger == null)
		{
			eventTrigger = pickImage.gameObject.AddComponent<EventTrigger>();
		}
		EventTrigger.Entry entry = new EventTrigger.Entry
		{
			callback = new EventTrigger.TriggerEvent()
		};
		entry.callback.AddListener(OnBoxMouseDown);
		entry.eventID = EventTriggerType.PointerDown;
		// The clear drops any entries left from an earlier init before the pointer-down entry is
		// added; the enter and exit registrations follow the clear.
		eventTrigger.triggers.Clear();
		eventTrigger.triggers.Add(entry);
		eventTrigger.AddEntry(EventTriggerType.PointerEnter, OnBoxMouseEnter);
		eventTrigger.AddEntry(EventTriggerType.PointerExit, OnBoxMouseExit);
		// The materials are copied so the buffer and integer properties set later change only this
		// panel's copies, not the shared material assets.
		pickImage.material = (pickMat = UnityEngine.Object.Instantiate(pickImage.material));
		standardImage.material = (standardMat = UnityEngine.Object.Instantiate(standardImage.material));
		recentImage.material = (recentMat = UnityEngine.Object.Instantiate(recentImage.material));
		SetMaterialProps();
		defaultColorText.color = Color.black;
		return true;
	}

	public override void _OnFree()
	{
		// Dropping the callback and nulling every material and buffer lets a later _OnInit rebuild
		// them, because SetMaterialProps recreates a buffer whenever its field is null.
		onReturn = null;
		if (pickMat != null)
		{
			UnityEngine.Object.Destroy(pickMat);
			pickMat = null;
		}
		if (standardMat != null)
		{
			UnityEngine.Object.Destroy(standardMat);
			standardMat = null;
		}
		if (recentMat != null)
		{
			UnityEngine.Object.Destroy(recentMat);
			recentMat = null;
		}
		if (pickBuffer != null)
		{
			pickBuffer.Release();
			pickBuffer = null;
		}
		if (standardBuffer != null)
		{
			standardBuffer.Release();
			standardBuffer = null;
		}
		if (recentBuffer != null)
		{
			recentBuffer.Release();
			recentBuffer = null;
		}
	}

	public override void _OnRegEvent()
	{
		eventTrigger.enabled = true;
	}

	public override void _OnUnregEvent()
	{
		eventTrigger.enabled = false;
		// Passing null through the exit handler resets all hover indices to -1 and clears
		// pointerIn while input is disabled.
		OnBoxMouseExit(null);
	}

	public override void _OnOpen()
	{
		RefreshRecentColor();
		// Selecting this object is what lets _OnUpdate react to cancel only while this popup holds
		// the EventSystem selection.
		eventSystem.SetSelectedGameObject(base.gameObject);
	}

	public override void _OnClose()
	{
		eventSystem.SetSelectedGameObject(null);
		if (selectedIndex != selectingIndex)
		{
			// Pushes the pick onto the recent list only if it differs from the newest entry and,
			// unless it is -1, from the second entry as well.
			if (selectingIndex != recentColors[0].r && (recentColors[1].r != selectingIndex || selectingIndex == -1))
			{
				// Shifting from the back toward the front moves entries 0..78 into 1..79 without
				// overwriting unread data; the oldest entry, in slot 79, is dropped.
				for (int i = 78; i >= 0; i--)
				{
					recentColors[i + 1] = recentColors[i];
				}
				recentColors[0].r = selectingIndex;
				// g is set to a placeholder here; RefreshRecentColor recomputes every slot's
				// position on the next open.
				recentColors[0].g = 0f;
			}
			// Passing null resets the hover indices to -1 while marking the pointer as inside.
			OnBoxMouseEnter(null);
		}
		else if (resetInputOnClose || (needMappingTo256 && selected256Index != 254))
		{
			if (needMappingTo256)
			{
				// With no new pick, the stored 256-scale value is squared back onto the index
				// range, for example 128 becomes 128 * 128 / 256 = 64, and reported.
				selectingIndex = (int)(selected256Index * selected256Index / 256f + 0.5f);
				if (this.onReturn != null)
				{
					this.onReturn(selectingIndex);
				}
			}
			else
			{
				if (this.onReturn != null)
				{
					// Without mapping, -1 tells the caller that the popup closed without a choice.
					this.onReturn(-1);
				}
				Close();
			}
		}
	}

	public override void _OnUpdate()
	{
		if (eventSystem.currentSelectedGameObject == base.gameObject && VFInput.cancel)
		{
			Close();
		}
	}

	public void RefreshRecentColor()
	{
		if (recentColors != null)
		{
			// Recomputes g for all 80 slots: the first 40 and the last 40 each fill one strip of
			// 40 columns, and the color index decides a row offset and a high column field.
			for (int i = 0; i < 80; i++)
			{
				int colorIndex = (int)recentColors[i].r;
				if (colorIndex != -1)
				{
					int column = colorIndex % 11;
					int row = colorIndex / 11;
					// Example: slot i = 3 holding index 25 gives column 3 and row 2, so the row
					// offset is 2 - 2 = 0 and g = 3 + 0 * 40 + (3 << 11) = 6147.
					int rowOffset = ((i < 40) ? (2 - row) : (1 - row));
					int slot = i % 40;
					recentColors[i].g = slot + rowOffset * 40 + (column << 11);
				}
				else
				{
					recentColors[i].g = -1f;
				}
			}
		}
		if (recentBuffer == null)
		{
			// Stride 16 is four floats, the size of one Color record; the buffer is created lazily
			// and bound to the material only once.
			recentBuffer = new ComputeBuffer(recentColors.Length, 16);
			recentMat.SetBuffer("_Positions", recentBuffer);
		}
		recentBuffer.SetData(recentColors);
	}

	public void SetMaterialProps()
	{
		if (pickImage == null)
		{
			return;
		}
		// One property ID serves all three materials because each of them reads its records from
		// the same _Positions name.
		int positionsId = Shader.PropertyToID("_Positions");
		if (pickColors == null || pickBuffer == null)
		{
			pickColors = new Color[225];
			// Each pick cell stores its own index in r and packs column plus row shifted by 11 in
			// g; cell 27 is column 2, row 1, so g = 2 + 2048 = 2050.
			for (int i = 0; i < 225; i++)
			{
				int column = i % colCount;
				int row = i / colCount;
				pickColors[i].r = i;
				pickColors[i].g = column + (row << 11);
			}
			if (pickBuffer != null)
			{
				pickBuffer.Release();
			}
			pickBuffer = new ComputeBuffer(pickColors.Length, 16);
			pickMat.SetBuffer(positionsId, pickBuffer);
		}
		if (standardColors == null || standardBuffer == null)
		{
			// The four fixed cells carry r = -2 and fixed g values written directly rather than
			// computed from a grid.
			standardColors = new Color[4];
			standardColors[0].g = 58f;
			standardColors[0].r = -2f;
			standardColors[1].g = 60f;
			standardColors[1].r = -2f;
			standardColors[2].g = 250f;
			standardColors[2].r = -2f;
			standardColors[3].g = 251f;
			standardColors[3].r = -2f;
			if (standardBuffer != null)
			{
				standardBuffer.Release();
			}
			standardBuffer = new ComputeBuffer(standardColors.Length, 16);
			standardMat.SetBuffer(positionsId, standardBuffer);
		}
		if (recentColors == null || recentBuffer == null)
		{
			// Recent slots start empty (r = -1); the first 40 use row 2 and the rest row 1, so
			// slot 5 gets g = 85 and slot 45 gets g = 45.
			recentColors = new Color[80];
			for (int j = 0; j < 80; j++)
			{
				recentColors[j].r = -1f;
				int slot = j % 40;
				int row = ((j < 40) ? 2 : 1);
				recentColors[j].g = slot + row * 40;
			}
			if (recentBuffer != null)
			{
				recentBuffer.Release();
			}
			recentBuffer = new ComputeBuffer(recentColors.Length, 16);
			recentMat.SetBuffer(positionsId, recentBuffer);
		}
		RefreshMatrial();
	}

	public void RefreshMatrial()
	{
		if (pickMat != null)
		{
			int highlightIndex = selectedIndex;
			// The selected index is mixed with two shifted copies of itself and reduced modulo 249
			// before being sent as the highlight, again offset by one.
			highlightIndex = (highlightIndex + Maths.RightShift(highlightIndex, 4) + Maths.RightShift(highlightIndex * 13, 5)) % 249;
			pickMat.SetInt(ShaderPropertyID._HighLightID, highlightIndex + 1);
			pickMat.SetInt(ShaderPropertyID._HoveredID, hoveredPickIndex + 1);
			// The default label goes fully transparent when the swatch alpha is below 0.1, white
			// when the swatch lies within squared distance 0.3475 of pure white, and black
			// otherwise.
			defaultColorText.color = ((!(defaultColorImg.color.a < 0.1f)) ? ((!(Maths.SqrMagnitude(defaultColorImg.color.r - 1f, defaultColorImg.color.g - 1f, defaultColorImg.color.b - 1f) < 0.34749996f)) ? Color.black : Color.white) : Color.clear);
			standardMat.SetInt(ShaderPropertyID._HoveredID, hoveredStandardIndex + 1);
			recentMat.SetInt(ShaderPropertyID._HoveredID, hoveredRecentIndex + 1);
		}
		// Uploads happen only once all three buffers exist, so calling this before
		// SetMaterialProps has built them skips the upload instead of touching a null buffer.
		if (!(pickBuffer == null) && standardBuffer != null && recentBuffer != null)
		{
			pickBuffer.SetData(pickColors);
			standardBuffer.SetData(standardColors);
			recentBuffer.SetData(recentColors);
		}
	}

	public void TestMouseIndex()
	{
	}

	public void OnBoxMouseDown(BaseEventData evtData)
	{
		// Recomputes the hover from this pointer event first, so the pick uses the cell under the
		// cursor at the moment of the press.
		OnBoxMouseEnter(evtData);
		int column = hoveredPickIndex % colCount;
		// The row is counted from the bottom (8 - row), and the shrinking half-row terms make the
		// running index skip a growing number of cells per row pair before one is subtracted.
		int row = 8 - hoveredPickIndex / colCount;
		int halfRow = Maths.RightShift(row, 1);
		int cellIndex = column + row * (40 - halfRow) - Maths.RightShift(halfRow * (halfRow - 1), 1);
		selectingIndex = cellIndex - 1;
		if (needMappingTo256)
		{
			selected256Index = (int)(Mathf.Sqrt(selectingIndex * 256) + 0.5);
		}
		if (this.onReturn != null)
		{
			this.onReturn(selectingIndex);
		}
		Close();
	}

	public void OnBoxMouseEnter(BaseEventData evtData)
	{
		hoveredPickIndex = -1;
		hoveredStandardIndex = -1;
		hoveredRecentIndex = -1;
		if (evtData != null)
		{
			PointerEventData pointerEventData = evtData as PointerEventData;
			if (pointerEventData != null)
			{
				if (pointerEventData.pointerEnter == pickImage.gameObject)
				{
					Vector2 localPosition = pointerEventData.GetLocalPosition(pickImage.rectTransform);
					// Local x is scaled so that the image width spans 25 columns; with a width of
					// 275, x = 60 gives 5.45, which floors to column 5.
					float x = (float)(25.0 * localPosition.x / pickImage.rectTransform.rect.width);
					// Local y is negated so rows count downward, and the image height spans 9
					// rows; y = -30 over a height of 99 gives 2.7, which truncates to row 2, so
					// the cell is 5 + 2 * 25 = 55.
					float y = (float)(9.0 * (0f - localPosition.y) / pickImage.rectTransform.rect.height);
					int column = Mathf.FloorToInt(x);
					if (!(y >= 0f && y < rowCount))
					{
						// A y outside the 9 rows is treated as row 0; only y is range-checked
						// here.
						y = 0f;
					}
					hoveredPickIndex = column + (int)y * colCount;
				}
				else if (pointerEventData.pointerEnter == standardImage.gameObject)
				{
					Vector2 standardPosition = pointerEventData.GetLocalPosition(standardImage.rectTransform);
					float standardX = (float)(4.0 * standardPosition.x / standardImage.rectTransform.rect.width);
					// The fixed strip is split into four equal columns along x.
					hoveredStandardIndex = Mathf.FloorToInt(standardX);
				}
				else if (pointerEventData.pointerEnter == recentImage.gameObject)
				{
					Vector2 recentPosition = pointerEventData.GetLocalPosition(recentImage.rectTransform);
					float recentX = (float)(40.0 * recentPosition.x / recentImage.rectTransform.rect.width);
					float recentY = (float)(2.0 * (0f - recentPosition.y) / recentImage.rectTransform.rect.height);
					// The recent strip has 40 columns, and the x value is shifted back by half a
					// column before flooring.
					recentX -= 0.5f;
					int recentColumn = Mathf.FloorToInt(recentX);
					if (!(recentY >= 0f && recentY < 2f))
					{
						recentY = 0f;
					}
					// Adding 0.5 before truncating rounds the row, and the +20 shift together with
					// the 40-wide rows gives the final recent index.
					hoveredRecentIndex = recentColumn + 20 + (int)(recentY + 0.5f) * 40;
				}
			}
		}
		pointerIn = true;
	}

	public void OnBoxMouseExit(BaseEventData evtData)
	{
		hoveredPickIndex = -1;
		hoveredStandardIndex = -1;
		hoveredRecentIndex = -1;
		pointerIn = false;
	}

	public void OnDefaultColorBtnClick(int data)
	{
		// Clicking the default when it is already the selection does nothing and leaves the popup
		// open.
		if (selectedIndex != defaultIndex)
		{
			selectingIndex = defaultIndex;
			if (needMappingTo256)
			{
				selected256Index = (int)(Mathf.Sqrt(selectingIndex * 256) + 0.5);
			}
			if (this.onReturn != null)
			{
				this.onReturn(selectingIndex);
			}
			Close();
		}
	}
}
