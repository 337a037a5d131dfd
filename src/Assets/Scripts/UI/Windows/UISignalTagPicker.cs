/*
 * Runs a singleton popup picker with eight tabs of 14 x 10 icon grids: signals, veins, items,
 * buildings, recipes, techs and two upgrade pages. SetBufferData fills signalArray with the ID for
 * each cell and indexArray with an icon index, uploads indexArray to a ComputeBuffer and tells
 * iconMat the active tab through typeCache. A left click either returns the cell's ID to the
 * caller's onReturn and closes (tipTarget 0) or pushes a detail popup for it. The static autoClose
 * and showUnlock flags persist across openings, and autoClose also decides whether the callback is
 * dropped on close.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.Profiling;
using static VFEquip;
using VF_V5.Texture2D;
using static ERoW;
using Screen = UnityEngine.Screen;

public class UISignalTagPicker : ManualBehaviour
{
    /// <summary>
    /// Numeric values run from None = 0 to Upgrade2 = 8. Tab buttons pass these numbers, and
    /// typeCache receives the same integer.
    /// </summary>
    public enum ETabType
    {
        None,
        Signal,
        Vein,
        Item,
        Building,
        Recipe,
        Tech,
        Upgrade1,
        Upgrade2
    }

    public const int colCount = 14;

    public const int rowCount = 10;

    /// <summary>
    /// 140 cells per page, so Upgrade2 starts at UpgradeProto index 140.
    /// </summary>
    public const int iconCountPerTab = colCount * rowCount;

    /// <summary>
    /// GridCell uses kGridSize and kPadding to map a pointer position to a cell.
    /// </summary>
    public const int kGridSize = 26, kIconSize = 24, kPadding = 1;

    [SerializeField]
    public RectTransform pickerTrans;

    [SerializeField]
    public UIButton signalTabBtn;

    [SerializeField]
    public UIButton veinTabBtn;

    [SerializeField]
    public UIButton itemTabBtn;

    [SerializeField]
    public UIButton buildingTabBtn;

    [SerializeField]
    public UIButton recipeTabBtn;
    
    [SerializeField]
    public UIButton techTabBtn;

    [SerializeField]
    public UIButton upgradeTab1Btn;

    [SerializeField]
    public UIButton upgradeTab2Btn;

    [SerializeField]
    public Image selImage;

    [SerializeField]
    public RawImage iconImage;

    [SerializeField]
    public UIButton displayUnlockBtn;

    [SerializeField]
    public UIButton pinBtn;

    [SerializeField]
    public Sprite checkboxOn;

    [SerializeField]
    public Sprite checkboxOff;

    [SerializeField]
    public Image checkbox;

    public EventTrigger eventTrigger;

    public ETabType currentType;

    public Material iconMat;

    /// <summary>
    /// Row-major, with cell = row * colCount + col. signalArray holds the ID a click uses, or 0 for
    /// an empty cell; indexArray holds the icon index sent to the shader, or 65535 for an empty
    /// cell.
    /// </summary>
    public uint[] indexArray;

    public int[] signalArray;

    public ComputeBuffer indexBuffer;

    public int selectedSignal;

    public int hoveredIndex = -1;

    public int tipTarget = 0; // 0[signal]  1[item(for building tip)]

    /// <summary>
    /// Static, so the pin state applies to every use of the picker and outlives the window.
    /// </summary>
    public static bool autoClose = true;

    public static bool showUnlock = true;

    public Action<int> onReturn;

    /// <summary>
    /// Null when no singleton exists.
    /// </summary>
    public static RectTransform _PickerTrans { get => ManualBehaviour.TryGetSingleton(out UISignalTagPicker picker) ? picker.pickerTrans : null; }

    [SerializeField]
    public float showItemTipsDelay;

    [SerializeField]
    public UISimpleGeneralTip screenItemTip;

    public UISimpleGeneralTip.TipSettings screenItemTipSetting;

    public float mouseInTime;

    public bool mouseInBox;

    public static void Popup(Vector2 pos, Action<int> _onReturn)
    {
        if(ManualBehaviour.TryGetSingleton(out UISignalTagPicker picker))
        {
            // A second Popup while the picker is open closes it, handing the result to the
            // callback already stored.
            if (picker.active)
            {
                Close();
                return;
            }
            picker.onReturn = _onReturn;
            picker.pickerTrans.anchoredPosition = new Vector2(pos.x - 530f, pos.y - 311f);
            picker._Open();
            // The popup sound plays only when the picker actually opens.
            VFAudio.Create("popup-general", null, Vector3.zero, false);
        }
            
    }

    public static void Close()
    {
        if(ManualBehaviour.TryGetSingleton(out UISignalTagPicker picker))
        {
            if (picker.active)
            {
                // Closing goes through _OnClose, which hands selectedSignal to onReturn.
                picker._Close();
            }
        }
    }

    public static bool isOpened
    {
        get
        {
            if (ManualBehaviour.TryGetSingleton(out UISignalTagPicker picker))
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
        // Grid pointer handlers are registered once at init.
        eventTrigger.AddEntry(EventTriggerType.PointerDown, OnBoxMouseDown);
        eventTrigger.AddEntry(EventTriggerType.PointerEnter, OnBoxMouseEnter);
        eventTrigger.AddEntry(EventTriggerType.PointerExit, OnBoxMouseExit);
        return true;
    }

    public override void _OnFree()
    {
        // Frees the GPU buffer; SetBufferData makes a new one on the next open.
        indexBuffer?.Release();
        indexBuffer = null;
    }

    public override void _OnRegEvent()
    {
        signalTabBtn.onClick += OnTypeButtonClick;
        veinTabBtn.onClick += OnTypeButtonClick;
        itemTabBtn.onClick += OnTypeButtonClick;
        buildingTabBtn.onClick += OnTypeButtonClick;
        recipeTabBtn.onClick += OnTypeButtonClick;
        techTabBtn.onClick += OnTypeButtonClick;
        upgradeTab1Btn.onClick += OnTypeButtonClick;
        upgradeTab2Btn.onClick += OnTypeButtonClick;

        displayUnlockBtn.onClick += OnDisplayUnlockBtnClick;
        pinBtn.onClick += OnPinBtnClick;
    }

    public override void _OnUnregEvent()
    {
        signalTabBtn.onClick -= OnTypeButtonClick;
        veinTabBtn.onClick -= OnTypeButtonClick;
        itemTabBtn.onClick -= OnTypeButtonClick;
        buildingTabBtn.onClick -= OnTypeButtonClick;
        recipeTabBtn.onClick -= OnTypeButtonClick;
        techTabBtn.onClick -= OnTypeButtonClick;
        upgradeTab1Btn.onClick -= OnTypeButtonClick;
        upgradeTab2Btn.onClick -= OnTypeButtonClick;

        displayUnlockBtn.onClick -= OnDisplayUnlockBtnClick;
        pinBtn.onClick -= OnPinBtnClick;
    }

    public override void _OnOpen()
    {
        selectedSignal = 0;
        // SetBufferData runs before the material setup, so the grid matches currentType, which
        // keeps the last tab chosen across openings.
        SetBufferData();
        SetMaterialProps();
        RefreshIcons();
    }

    public override void _OnClose()
    {
        if (!onReturn.IsNull())
        {
            onReturn(selectedSignal);
        }
        // With autoClose off, the callback stays attached and runs again on the next close unless
        // Popup replaces it first. The checkbox then re-syncs to the pin button's pressed state.
        if (autoClose) onReturn = null;
        checkbox.sprite = pinBtn.pressed ? checkboxOn : checkboxOff;
    }

    public override void _OnUpdate()
    {
        // NOTHING
    }

    public void SetMaterialProps()
    {
        // Binds one texture per icon atlas page for every tab, so each asset's textures array must
        // hold the indices used here, up to index 6 for upgrades. typeCache is set to None here
        // and to the tab number in SetBufferData.
        iconMat.SetInt("ShowComplete", 0);
        iconMat.SetInt("ShowNoItem", 1);
        iconMat.SetInt("RowCount", rowCount);
        iconMat.SetInt("ColCount", colCount);
        iconMat.SetInt("typeCache", (int)ETabType.None);
        iconMat.SetVector("_RectMask", new Vector4(1000f, 1000f, 0f, 0f));
        iconMat.SetVectorArray("_VFItemTexDatas", new Vector4[rowCount * colCount]);
        iconMat.SetTexture("_SignalIcon", SignalIconAsset.textures[0]);
        // 0: none
        // 1: signals
        iconMat.SetTexture("_SignalIcon1", SignalIconAsset.textures[1]);
        // 2: Vein
        iconMat.SetTexture("_VeinIcon", VeinIconAsset.textures[1]);
        // 3: items
        iconMat.SetTexture("_ItemIcon0", ItemIconAsset.textures[0]);
        iconMat.SetTexture("_ItemIcon1", ItemIconAsset.textures[1]);
        iconMat.SetTexture("_ItemIcon2", ItemIconAsset.textures[2]);
        iconMat.SetTexture("_ItemIcon3", ItemIconAsset.textures[3]);
        iconMat.SetTexture("_ItemIcon4", ItemIconAsset.textures[4]);
        iconMat.SetTexture("_ItemIcon5", ItemIconAsset.textures[5]);
        // 4: buildings
        iconMat.SetTexture("_BuildingIcon0", BuildingIconAsset.textures[0]);
        iconMat.SetTexture("_BuildingIcon1", BuildingIconAsset.textures[1]);
        iconMat.SetTexture("_BuildingIcon2", BuildingIconAsset.textures[2]);
        iconMat.SetTexture("_BuildingIcon3", BuildingIconAsset.textures[3]);
        iconMat.SetTexture("_BuildingIcon4", BuildingIconAsset.textures[4]);
        iconMat.SetTexture("_BuildingIcon5", BuildingIconAsset.textures[5]);
        // 5: recipes
        iconMat.SetTexture("_RecipeIcon0", RecipeIconAsset.textures[0]);
        iconMat.SetTexture("_RecipeIcon1", RecipeIconAsset.textures[1]);
        iconMat.SetTexture("_RecipeIcon2", RecipeIconAsset.textures[2]);
        iconMat.SetTexture("_RecipeIcon3", RecipeIconAsset.textures[3]);
        iconMat.SetTexture("_RecipeIcon4", RecipeIconAsset.textures[4]);
        iconMat.SetTexture("_RecipeIcon5", RecipeIconAsset.textures[5]);
        // 6: techs
        iconMat.SetTexture("_TechIcon0", TechIconAsset.textures[0]);
        iconMat.SetTexture("_TechIcon1", TechIconAsset.textures[1]);
        iconMat.SetTexture("_TechIcon2", TechIconAsset.textures[2]);
        iconMat.SetTexture("_TechIcon3", TechIconAsset.textures[3]);
        iconMat.SetTexture("_TechIcon4", TechIconAsset.textures[4]);
        iconMat.SetTexture("_TechIcon5", TechIconAsset.textures[5]);
        // 7: upgrades1
        iconMat.SetTexture("_UpgradeIcon0", UpgradeIconAsset.textures[0]);
        iconMat.SetTexture("_UpgradeIcon1", UpgradeIconAsset.textures[1]);
        iconMat.SetTexture("_UpgradeIcon2", UpgradeIconAsset.textures[2]);
        iconMat.SetTexture("_UpgradeIcon3", UpgradeIconAsset.textures[3]);
        iconMat.SetTexture("_UpgradeIcon4", UpgradeIconAsset.textures[4]);
        iconMat.SetTexture("_UpgradeIcon5", UpgradeIconAsset.textures[5]);
        // 8: upgrades2
        iconMat.SetTexture("_UpgradeIcon6", UpgradeIconAsset.textures[6]);
    }

    public void SetBufferData()
    {
        for (int i = 0; i < rowCount; i++)
        {
            for (int j = 0; j < colCount; j++)
            {
                // sig is the cell's position in the tab's source list, so each tab shows only the
                // first 140 entries of its set; the two upgrade tabs split their set into two
                // pages.
                var sig = i * colCount + j;
                if(indexArray == null) indexArray = new uint[rowCount * colCount];
                if (signalArray == null) signalArray = new int[rowCount * colCount];

                signalArray[i * colCount + j] = 0;
                indexArray[i * colCount + j] = 65535;
                switch (currentType)
                {
                    // 0: none
                    // 1: signals
                    case ETabType.Signal:
                        // Signals skip the none entry and store position plus one as the ID, so
                        // cell 0 returns 1.
                        if (sig < SignalProto.setWithoutNone.Length)
                        {
                            signalArray[i * colCount + j] = sig + 1;
                            indexArray[i * colCount + j] = (uint)SignalProto.setWithoutNone[sig].IconIndex;
                        }
                        break;
                    // 2: Vein
                    case ETabType.Vein:
                        if (sig < VeinProto.set.Length)
                        {
                            signalArray[i * colCount + j] = VeinProto.set[sig].ID;
                            // Veins use PixelType as their icon index.
                            indexArray[i * colCount + j] = (uint)VeinProto.set[sig].PixelType;
                        }
                        break;
                    // 3: items
                    case ETabType.Item:
                        if (sig < ItemProto.set.Length)
                        {
                            signalArray[i * colCount + j] = ItemProto.set[sig].ID;
                            indexArray[i * colCount + j] = (uint)ItemProto.set[sig].iconIndex;
                        }
                        break;
                    // 4: buildings
                    case ETabType.Building:
                        // Building cells keep their item position, so items that are not buildings
                        // leave empty cells rather than being packed together.
                        if (sig < ItemProto.set.Length && ItemProto.setBuildingIds.Contains(ItemProto.set[sig].ID))
                        {
                            signalArray[i * colCount + j] = ItemProto.set[sig].ID;
                            indexArray[i * colCount + j] = (uint)ItemProto.set[sig].iconIndex;
                        }
                        break;
                    // 5: recipes
                    case ETabType.Recipe:
                        if (sig < RecipeProto.set.Length)
                        {
                            signalArray[i * colCount + j] = RecipeProto.set[sig].ID;
                            // A recipe shows its first result's item icon. The icon is 0 when the
                            // recipe has no results, and 65535 when the result number is not below
                            // ItemProto.set.Length, since the result number is used as an item
                            // index.
                            indexArray[i * colCount + j] = (uint)(RecipeProto.set[sig].Results.Length == 0 ? 0 : RecipeProto.set[sig].Results[0] < ItemProto.set.Length ? ItemProto.set[RecipeProto.set[sig].Results[0]].iconIndex : 65535);
                        }
                        break;
                    // 6: techs
                    case ETabType.Tech:
                        if (sig < TechProto.set.Length)
                        {
                            signalArray[i * colCount + j] = TechProto.set[sig].ID;
                            indexArray[i * colCount + j] = (uint)TechProto.set[sig].IconId1;
                        }
                        break;
                    // 7: upgrades1
                    case ETabType.Upgrade1:
                    // 8: upgrades2
                    case ETabType.Upgrade2:
                        // Upgrade1 reads UpgradeProto.set from 0 and Upgrade2 from 140, so cell 5
                        // on Upgrade2 reads entry 145.
                        if (sig + (currentType == ETabType.Upgrade1 ? 0 : iconCountPerTab) < UpgradeProto.set.Length)
                        {
                            signalArray[i * colCount + j] = UpgradeProto.set[sig + (currentType == ETabType.Upgrade1 ? 0 : iconCountPerTab)].ID;
                            indexArray[i * colCount + j] = (uint)UpgradeProto.set[sig + (currentType == ETabType.Upgrade1 ? 0 : iconCountPerTab)].IconIndex;
                        }
                        break;
                }

            }
        }
        // The buffer is rebuilt on every call, and typeCache is updated so the shader reads the
        // indices with the matching tab.
        indexBuffer?.Release();
        indexBuffer = new ComputeBuffer(indexArray.Length, 4, ComputeBufferType.Default);
        indexBuffer.SetData(indexArray);
        iconMat.SetBuffer("indexBuffer", indexBuffer);
        iconMat.SetInt("typeCache", (int)currentType);
    }

    public void RefreshIcons()
    {
        // Buttons stay interactable; only the highlight follows currentType, and None highlights
        // no button.
        signalTabBtn.highlighted = false;
        veinTabBtn.highlighted = false;
        itemTabBtn.highlighted = false;
        buildingTabBtn.highlighted = false;
        recipeTabBtn.highlighted = false;
        techTabBtn.highlighted = false;
        upgradeTab1Btn.highlighted = false;
        upgradeTab2Btn.highlighted = false;
        switch (currentType)
        {
            case ETabType.Signal:
                signalTabBtn.highlighted = true;
                break;
            case ETabType.Vein:
                veinTabBtn.highlighted = true;
                break;
            case ETabType.Item:
                itemTabBtn.highlighted = true;
                break;
            case ETabType.Building:
                buildingTabBtn.highlighted = true;
                break;
            case ETabType.Recipe:
                recipeTabBtn.highlighted = true;
                break;
            case ETabType.Tech:
                techTabBtn.highlighted = true;
                break;
            case ETabType.Upgrade1:
                upgradeTab1Btn.highlighted = true;
                break;
            case ETabType.Upgrade2:
                upgradeTab2Btn.highlighted = true;
                break;
        }
    }

    public void OnTypeButtonClick(int type)
    {
        // Tab data is cast straight to ETabType, then the highlights and the grid are refreshed.
        currentType = (ETabType)type;
        VFAudio.Create("popup-message-1", null, Vector3.zero, true);
        RefreshIcons();
        SetBufferData();
    }

    public void OnDisplayUnlockBtnClick(int data)
    {
        // Only data 1 turns showUnlock on; it is static and kept across openings.
        showUnlock = data == 1;
        VFAudio.Create("popup-message-1", null, Vector3.zero, true);
    }

    public void OnPinBtnClick(int data)
    {
        // Data 0 sets autoClose and shows checkboxOn. Any other value clears autoClose, which
        // keeps onReturn attached through later closes, and shows checkboxOff.
        autoClose = data == 0;
        checkbox.sprite = data == 0 ? checkboxOn : checkboxOff;
        VFAudio.Create("popup-message-1", null, Vector3.zero, true);
    }

    public void TestMouseIndex()
    {
        // Bounds-checked against the 140 cells and compared on the raw stored ID. An active
        // previous tip is hidden and destroyed. A new one is built from screenItemTipSetting once
        // hovering has lasted showItemTipsDelay and nothing is selected, with the flag true when
        // tipTarget is 0.
        if (hoveredIndex >= 0 && hoveredIndex < rowCount * colCount && selectedSignal != signalArray[hoveredIndex])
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
                screenItemTip = UISimpleGeneralTip.FastSignalTip(screenItemTipSetting, signalArray[hoveredIndex], tipTarget == 0);
            }
        }
    }

    public void OnBoxMouseDown(BaseEventData evtData)
    {
        PointerEventData pointerEventData = (PointerEventData)evtData;
        // Right or middle clicks and the None tab do nothing, and neither does a click outside the
        // grid, where GridCell gives -1.
        if (pointerEventData.button != PointerEventData.InputButton.Left || currentType == ETabType.None)
        {
            return;
        }
        hoveredIndex = pointerEventData.GridCell(iconImage.rectTransform, kPadding, kGridSize, colCount, rowCount);
        if (hoveredIndex == -1) return;
        if (tipTarget == 0)
        {
            // In return mode the sound plays for any click, but the ID is stored and the picker
            // closed only when a callback is waiting. The tip reference is dropped before Close,
            // and an empty cell returns 0.
            var id = signalArray[hoveredIndex];
            VFAudio.Create("Create", null, Vector3.zero, true, 2, id);
            if (onReturn != null)
            {
                selectedSignal = id;
                screenItemTip = null;
                Close();
            }
        }
        else
        {
            var id = signalArray[hoveredIndex];
            // In browse mode, empty cells with ID 0 are ignored. GET_REAL_INDEX turns the ID into
            // the index used by the building and recipe cases; techs and the remaining tabs pass
            // the ID itself.
            if (id != 0)
            {
                GET_REAL_INDEX(id, out _, out int index);
                switch (currentType)
                {
                    case ETabType.Building:
                        if(ItemProto.setBuildingIds.Contains(id))VFAudio.Create("sfx_ui_click", null, Vector3.zero, true, 2, id);
                        // The item popup is pushed for any item clicked on this tab; the sound
                        // plays only for IDs in setBuildingIds.
                        UIItemup.Sys.popupStack.TryPush(new UIManuallyItem((UIManuallyItem.Data)index));
                        break;
                    case ETabType.Tech:
                        VFAudio.Create("sfx_ui_click", null, Vector3.zero, true, 2, id);
                        UIItemup.Sys.popupStack.TryPush(new UIManuallyTech((UIManuallyTech.Data)id));
                        break;
                    case ETabType.Recipe:
                        // The sound uses the recipe's first result and is skipped for recipes
                        // without results.
                        if(RecipeProto.set[index].Results.Length > 0) VFAudio.Create("sfx_ui_click", null, Vector3.zero, true, 2, RecipeProto.set[index].Results[0]);
                        UIItemup.Sys.popupStack.TryPush(new UIManuallyRecipe((UIManuallyRecipe.Data)id));
                        break;
                    default:
                        UIItemup.Sys.popupStack.TryPush(new UIManually(id));
                        break;
                }
                
            }
        }
        
    }

    public void OnBoxMouseEnter(BaseEventData evtData)
    {
        PointerEventData pointerEventData = (PointerEventData)evtData;
        // hoveredIndex is taken from the entry position; within this class it changes again only
        // on a click.
        hoveredIndex = pointerEventData.GridCell(iconImage.rectTransform, kPadding, kGridSize, colCount, rowCount);
        mouseInBox = true;
    }

    public void OnBoxMouseExit(BaseEventData evtData)
    {
        mouseInBox = false;
    }
}
