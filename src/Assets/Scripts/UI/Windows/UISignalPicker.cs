/*
 * Shows a singleton popup grid of 14 x 10 signal icons, one page per type button, and returns the
 * clicked signal to a caller's callback. Popup stores the callback and opens the window. Opening
 * rebuilds the cell arrays, uploads icon indices to a ComputeBuffer bound to iconMat and
 * highlights the current page. A left click on a cell stores that cell's value and closes the
 * window, and _OnClose passes selectedSignal to onReturn and then drops it. The type buttons
 * switch currentType and rebuild the buffer for that page.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using static VFEquip;

public class UISignalPicker : ManualBehaviour
{
    public const int colCount = 14;

    public const int rowCount = 10;

    /// <summary>
    /// Cell pitch and padding in pixels, passed to GridCell to turn a pointer position into a cell
    /// index; tip placement uses the same pitch.
    /// </summary>
    public const int kGridSize = 46;

    public const int kPadding = 3;

    [SerializeField]
    public RectTransform pickerTrans;

    [SerializeField]
    public UIButton typeButton1;

    [SerializeField]
    public UIButton typeButton2;

    [SerializeField]
    public UIButton typeButton3;

    [SerializeField]
    public UIButton typeButton4;

    [SerializeField]
    public UIButton typeButton5;

    [SerializeField]
    public UIButton typeButton6;

    [SerializeField]
    public UIButton typeButton7;

    [SerializeField]
    public UIButton typeButton8;

    [SerializeField]
    public Image selImage;

    [SerializeField]
    public RawImage iconImage;

    public EventTrigger eventTrigger;

    public int currentType;

    public Material iconMat;

    /// <summary>
    /// indexArray and signalArray are row-major with 140 cells each, where cell = row * colCount +
    /// col. indexArray is uploaded to indexBuffer, and signalArray holds what a click returns.
    /// </summary>
    public uint[] indexArray;

    public int[] signalArray;

    public ComputeBuffer indexBuffer;

    /// <summary>
    /// Reset to 0 on open, so closing without a cell click returns 0.
    /// </summary>
    public int selectedSignal;

    public int hoveredIndex = -1;

    public bool resetInputOnClose;

    public Action<int> onReturn;

    [SerializeField]
    public bool showItemTips;

    [SerializeField]
    public float showItemTipsDelay;

    [SerializeField]
    public int itemTipAnchor;

    public UIItemTip screenItemTip;

    public float mouseInTime;

    public bool mouseInBox;

    public static void Popup(Vector2 pos, Action<int> _onReturn)
    {
        // A second Popup while the picker is open closes it instead of reopening, and the callback
        // from the first call receives the result.
        if(ManualBehaviour.TryGetSingleton(out UISignalPicker picker))
        {
            if (picker.active)
            {
                Close();
                return;
            }
            picker.onReturn = _onReturn;
            // Places the panel at the given position, shifted by a fixed offset.
            picker.pickerTrans.anchoredPosition = new Vector2(pos.x - 530f, pos.y - 311f);
            picker._Open();
            VFAudio.Create("epiphany-popup", null, Vector3.zero, true);
        }
            
    }

    public static void Close()
    {
        if(ManualBehaviour.TryGetSingleton(out UISignalPicker picker))
        {
            if (picker.active)
            {
                picker._Close();
                VFAudio.Create("click-1", null, Vector3.zero, true);
            }
        }
    }

    public static bool isOpened
    {
        get
        {
            if (ManualBehaviour.TryGetSingleton(out UISignalPicker picker))
            {
               return picker._active;
            }
            else return false;
        }
    }

    public override void _OnCreate()
    {
        gameObject.SetActive(false);
    }

    public override void _OnDestroy()
    {
        
    }

    public override bool _OnInit()
    {
        // Pointer handlers are attached once at init, not on each open.
        eventTrigger.AddEntry(EventTriggerType.PointerDown, OnBoxMouseDown);
        eventTrigger.AddEntry(EventTriggerType.PointerEnter, OnBoxMouseEnter);
        eventTrigger.AddEntry(EventTriggerType.PointerExit, OnBoxMouseExit);
        return true;
    }

    public override void _OnFree()
    {
        // Releases the GPU buffer; SetBufferData creates a new one on the next open.
        indexBuffer?.Release();
        indexBuffer = null;
    }

    public override void _OnRegEvent()
    {
        typeButton1.onClick += OnTypeButtonClick;
        typeButton2.onClick += OnTypeButtonClick;
        typeButton3.onClick += OnTypeButtonClick;
        typeButton4.onClick += OnTypeButtonClick;
        typeButton5.onClick += OnTypeButtonClick;
        typeButton6.onClick += OnTypeButtonClick;
        typeButton7.onClick += OnTypeButtonClick;
        typeButton8.onClick += OnTypeButtonClick;
    }

    public override void _OnUnregEvent()
    {
        typeButton1.onClick -= OnTypeButtonClick;
        typeButton2.onClick -= OnTypeButtonClick;
        typeButton3.onClick -= OnTypeButtonClick;
        typeButton4.onClick -= OnTypeButtonClick;
        typeButton5.onClick -= OnTypeButtonClick;
        typeButton6.onClick -= OnTypeButtonClick;
        typeButton7.onClick -= OnTypeButtonClick;
        typeButton8.onClick -= OnTypeButtonClick;
    }

    public override void _OnOpen()
    {
        selectedSignal = 0;
        // SetBufferData runs before the material setup and RefreshIcons, so the cell arrays and
        // buffer match currentType when drawing starts.
        SetBufferData();
        SetMaterialProps();
        RefreshIcons();
    }

    public override void _OnClose()
    {
        if (!onReturn.IsNull())
        {
            // The callback fires once per close and is then cleared, so a later close without a
            // new Popup calls nothing.
            onReturn(selectedSignal);
        }
        onReturn = null;
    }

    public override void _OnUpdate()
    {
        // NOTHING
    }

    public void SetMaterialProps()
    {
        iconMat.SetInt("ShowComplete", 0);
        iconMat.SetVector("_RectMask", new Vector4(1000f, 1000f, 0f, 0f));
        // Clears the per-cell texture data with 140 zero vectors. SignalIconAsset.textures needs
        // at least seven entries, one for each of the seven _SignalIcon slots.
        iconMat.SetVectorArray("_VFItemTexDatas", new Vector4[rowCount * colCount]);
        var textures=SignalIconAsset.textures;
        iconMat.SetTexture("_SignalIcon", textures[0]);
        iconMat.SetTexture("_SignalIcon1", textures[1]);
        iconMat.SetTexture("_SignalIcon2", textures[2]);
        iconMat.SetTexture("_SignalIcon3", textures[3]);
        iconMat.SetTexture("_SignalIcon4", textures[4]);
        iconMat.SetTexture("_SignalIcon5", textures[5]);
        iconMat.SetTexture("_SignalIcon6", textures[6]);
    }

    public void SetBufferData()
    {
        for (int i = 0; i < rowCount; i++)
        {
            for (int j = 0; j < colCount; j++)
            {
                // Page currentType covers proto positions from currentType * 140. For example,
                // page 2, row 1, column 3 gives (2 * 10 + 1) * 14 + 3 = 297. Cells past the end of
                // SignalProto.set keep value 0 and icon index 65535.
                var sig = (currentType * rowCount + i) * colCount + j;
                // The arrays are created on first use and reused afterwards.
                if(indexArray == null) indexArray = new uint[rowCount * colCount];
                if (signalArray == null) signalArray = new int[rowCount * colCount];

                signalArray[i * colCount + j] = 0;
                indexArray[i * colCount + j] = 65535;
                if (sig < SignalProto.set.Length)
                {
                    signalArray[i * colCount + j] = sig;
                    indexArray[i * colCount + j] = (uint)SignalProto.set[sig].IconIndex;
                }
                
            }
        }
        // The previous buffer is released before a new one is made on every call; the stride of 4
        // matches one uint per cell.
        indexBuffer?.Release();
        indexBuffer = new ComputeBuffer(indexArray.Length, 4, ComputeBufferType.Default);
        indexBuffer.SetData(indexArray);
        iconMat.SetBuffer("indexBuffer", indexBuffer);
    }

    public void RefreshIcons()
    {
        // The current page's button is highlighted and made non-interactable, and all others are
        // cleared and enabled. A currentType outside 0..7 leaves all buttons plain and clickable.
        typeButton1.highlighted = typeButton2.highlighted = typeButton3.highlighted = typeButton4.highlighted = typeButton5.highlighted = typeButton6.highlighted = typeButton7.highlighted = typeButton8.highlighted = false;
        switch (currentType)
        {
            case 0:
                typeButton1.highlighted = true;
                break;
            case 1:
                typeButton2.highlighted = true;
                break;
            case 2:
                typeButton3.highlighted = true;
                break;
            case 3:
                typeButton4.highlighted = true;
                break;
            case 4:
                typeButton5.highlighted = true;
                break;
            case 5:
                typeButton6.highlighted = true;
                break;
            case 6:
                typeButton7.highlighted = true;
                break;
            case 7:
                typeButton8.highlighted = true;
                break;
        }

        typeButton1.interactable = currentType != 0;
        typeButton2.interactable = currentType != 1;
        typeButton3.interactable = currentType != 2;
        typeButton4.interactable = currentType != 3;
        typeButton5.interactable = currentType != 4;
        typeButton6.interactable = currentType != 5;
        typeButton7.interactable = currentType != 6;
        typeButton8.interactable = currentType != 7;
    }

    public void OnTypeButtonClick(int type)
    {
        // The clicked button's data becomes the page; then the highlight is refreshed and the grid
        // rebuilt.
        currentType = type;
        VFAudio.Create("click-1", null, Vector3.zero, true);
        RefreshIcons();
        SetBufferData();
    }

    public void TestMouseIndex()
    {
        // Acts only when a cell is hovered and its entry's ID differs from selectedSignal. An
        // active old tip is hidden and destroyed, and a new one is built once hovering has lasted
        // showItemTipsDelay and nothing is selected. The offset is measured from the grid centre:
        // cell 30 is column 2, row 2, giving (2 - 7) * 46 = -230 and (2 - 5) * -46 = 138.
        if (hoveredIndex >= 0 && selectedSignal != SignalProto.set[signalArray[hoveredIndex]].ID)
        {
            if (screenItemTip != null)
            {
                if (screenItemTip.gameObject.activeSelf)
                {
                    screenItemTip.gameObject.SetActive(false);
                    Destroy(screenItemTip.gameObject);
                }
            }
            if (mouseInTime >= showItemTipsDelay && selectedSignal == 0)
            {
                screenItemTip = UIItemTip.FastSignalTip(
                    SignalProto.set[signalArray[hoveredIndex]],
                    eventTrigger,
                    200f,
                    (hoveredIndex % colCount - 7) * kGridSize,
                    (hoveredIndex / colCount - 5) * -kGridSize);
                return;
            }
        }
    }

    public void OnBoxMouseDown(BaseEventData evtData)
    {
        PointerEventData pointerEventData = (PointerEventData)evtData;
        // Only the left button acts, and a currentType of -1 ignores clicks.
        if (pointerEventData.button != PointerEventData.InputButton.Left || currentType == -1)
        {
            return;
        }
        // The cell is recomputed from the click position. An index outside 0..139, or missing
        // arrays, leaves selectedSignal at 0. The picker closes in every case here, so onReturn
        // then receives 0.
        hoveredIndex = pointerEventData.GridCell(iconImage.rectTransform, kPadding, kGridSize, colCount, rowCount);
        selectedSignal = 0;
        if(signalArray != null)
            if (hoveredIndex >= 0 && hoveredIndex < rowCount * colCount)
        {
            selectedSignal = signalArray[hoveredIndex];
        }
        Close();
    }

    public void OnBoxMouseEnter(BaseEventData evtData)
    {
        PointerEventData pointerEventData = (PointerEventData)evtData;
        // hoveredIndex is taken from the entry position; nothing here updates it while the pointer
        // moves inside the box.
        hoveredIndex = pointerEventData.GridCell(iconImage.rectTransform, kPadding, kGridSize, colCount, rowCount);
        mouseInBox = true;
    }

    public void OnBoxMouseExit(BaseEventData evtData)
    {
        mouseInBox = false;
    }
}
