/*
 * One reform entry in the inspector's list. SetDisplay stores the bricks slot and count and shows
 * "X count". A right click asks the inspector to zero that slot, unless _index is negative; the
 * inspector sets it to -1 before every Refresh.
 */
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;

public partial class UIBlueprintReformItem : ManualBehaviour
{
    [SerializeField]
    public UIBlueprintInspector inspector;

    [SerializeField]
    public RectTransform rectTrans;

    [SerializeField]
    public UIButton button;
    [SerializeField]
    public Text countText;

    public int position
    {
        // Cells are 35 units: value / 100 is the column and value % 100 the row. 203 goes to (70,
        // 105) and reads back as 203.
        get { return (int)rectTrans.localPosition.x / 35 * 100 + (int)rectTrans.localPosition.y / 35; }
        set { rectTrans.localPosition = new Vector3((value / 100) * 35, (value % 100) * 35, 0); }
    }

    public int count;

    public const int kMargin = 0;
    public const int kWidth = 46;
    public const int kHeight = 46;
    public const int kColCount = 8;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void _OnCreate()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void _OnDestroy()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override bool _OnInit()
    {
        return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void _OnFree()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void _OnRegEvent()
    {
        // Registered on event registration and removed on unregistration.
        button.onRightClick += OnRightClick;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void _OnUnregEvent()
    {
        button.onRightClick -= OnRightClick;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void _OnOpen()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void _OnClose()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetDisplay(int _index, int _count)
    {
        this._index = _index;
        this.count = _count;

        countText.text = "X " + _count;
    }

    public void OnRightClick(int obj)
    {
        // A negative index means no slot is shown, so nothing is removed.
        if (_index >= 0)
        {
            inspector.OnReformRemove(_index);
        }
    }
}
