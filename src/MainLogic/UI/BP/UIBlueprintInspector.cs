/*
 * Shows and edits one blueprint in the inspector. SetBlueprint stores the original path, a working
 * newPath and the data, then Refresh fills in the thumbnail, the text inputs, the creation info,
 * the save-path state, the custom field entries, the component cost list and the reform counts.
 * Input handlers write their edit into the blueprint and call Refresh again, either directly or
 * through the flags that _OnUpdate consumes. _OnUpdate also compares the player's package with the
 * controller's fakePackage and picks the usage mode that decides which buttons show. Saving,
 * deleting, using and quitting go through the browser, while the paste handlers check the cost
 * list against the package before handing the blueprint to the paste tool.
 */
using Localize;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public partial class UIBlueprintInspector : ManualBehaviour
{
    /// <summary>
    /// This is the path given to SetBlueprint. OnResetClick reads the header back from it, and
    /// OnCopyClick hands it back to the browser.
    /// </summary>
    [NonSerialized]
    public string originalPath;
    /// <summary>
    /// This is the working save target. It starts equal to originalPath, OnSavePathEndEdit replaces
    /// it with the current folder plus a cleaned-up name, and OnSaveChangesClick writes there.
    /// </summary>
    [NonSerialized]
    public string newPath;
    [NonSerialized]
    public BlueprintData blueprint;
    /// <summary>
    /// Refresh sets this from CheckSavePath, but only when it is not loading an existing header.
    /// </summary>
    [NonSerialized]
    public bool pathErrored;
    
    /// <summary>
    /// Refresh uses the warning colour for the path state only when the path is taken and pathName
    /// differs from this value.
    /// </summary>
    public string preoriginalPath;
    /// <summary>
    /// This is recomputed every update from the browser's visibility and VFInput.inEditorArea.
    /// </summary>
    public EUsage usage;

    [SerializeField]
    public UIGame uiGame;
    [SerializeField]
    public UIBlueprintBrowser browser;
    [SerializeField]
    public RectTransform rectTrans;
    [SerializeField]
    public RectTransform group1;
    [SerializeField]
    public RectTransform group2;
    [SerializeField]
    public RectTransform group3;
    [SerializeField]
    public RectTransform group4;
    [SerializeField]
    public RectTransform contentTrans;
    [SerializeField]
    public RectTransform descGroupTrans;
    [SerializeField]
    public RectTransform timeLabelTrans;
    [SerializeField]
    public RectTransform copyBtnTrans;
    [SerializeField]
    public RectTransform pasteBtnTrans;
    [SerializeField]
    public RectTransform pasteOnlyFacilityBtnTrans;
    [SerializeField]
    public RectTransform saveBtnTrans;
    [SerializeField]
    public RectTransform deleteBtnTrans;
    [SerializeField]
    public UIComboBox thumbLayoutCombo;
    [SerializeField]
    public Image thumbImage;
    [SerializeField]
    public Text thumbShortText;
    [SerializeField]
    public Image thumbIconImage0;
    [SerializeField]
    public Image thumbIconImage1;
    [SerializeField]
    public Image thumbIconImage2;
    [SerializeField]
    public Image thumbIconImage3;
    [SerializeField]
    public Image thumbIconImage4;
    [SerializeField]
    public UIButton tipButton2;
    public UIButton thumbIconButton0;
    public UIButton thumbIconButton1;
    public UIButton thumbIconButton2;
    public UIButton thumbIconButton3;
    public UIButton thumbIconButton4;
    [SerializeField]
    public UIBlueprintSettingPanel settingPanel;
    [SerializeField]
    public UIButton addFieldBtn;
    [SerializeField]
    public Text fieldLimitTipText;
    [SerializeField]
    public InputField savePathInput;
    [SerializeField]
    public InputField shortTextInput;
    [SerializeField]
    public UIInputField shortUIInput;
    [SerializeField]
    public InputField authorTextInput;
    [SerializeField]
    public UIInputField authorUIInput;
    [SerializeField]
    public InputField customVersionTextInput;
    [SerializeField]
    public UIInputField customVersionUIInput;
    [SerializeField]
    public InputField descTextInput;
    [SerializeField]
    public UIInputField descUIInput;
    [SerializeField]
    public GameObject savePathErrorTip;
    [SerializeField]
    public GameObject shortTextErrorTip;
    [SerializeField]
    public GameObject descTextErrorTip;
    [SerializeField]
    public Text savePathStateText;
    [SerializeField]
    public Text savePathErrorText;
    [SerializeField]
    public Text shortTextErrorText;
    [SerializeField]
    public Text buildingCountText;
    [SerializeField]
    public Text reformCountText;
    [SerializeField]
    public UIBlueprintComponentItem componentPrefab;
    [SerializeField]
    public UIBlueprintReformItem decalReform;
    [SerializeField]
    public UIBlueprintReformItem undecalReform;
    [SerializeField]
    public Text creationVersionText;
    [SerializeField]
    public Text creationTimeText;
    [SerializeField]
    public Text shareCodeText;
    [SerializeField]
    public Text shareLengthText;
    [SerializeField]
    public Text copyBtnText;
    [SerializeField]
    public Text pasteBtnText;
    [SerializeField]
    public Text pasteOnlyFacilityBtnText;
    [SerializeField]
    public Text saveBtnText;
    [SerializeField]
    public Text deleteBtnText;
    [SerializeField]
    public Button copyButton;
    [SerializeField]
    public Button pasteButton;
    [SerializeField]
    public Button pasteOnlyFacilityButton;
    [SerializeField]
    public Button saveChangesButton;
    [SerializeField]
    public Button deleteButton;//彻底删除并退出
    [SerializeField]
    public Button saveButton;
    [SerializeField]
    public Button useButton;//载入
    [SerializeField]
    public Button quitButton;
    [SerializeField]
    public Button resetButton;
    [SerializeField]
    public Color buildingCountNormalColor;
    [SerializeField]
    public Color buildingCountExceedColor;
    [SerializeField]
    public Color buildingPathNormalColor;
    [SerializeField]
    public Color buildingPathWarningColor;
    [SerializeField]
    public Sprite iconNeededSprite;
    [SerializeField]
    public ScrollRect inspectorScroll;
    [SerializeField]
    public Transform gridGizmoTrans;
    [SerializeField]
    public UIBpFieldEntry externalFieldEntry;

    /// <summary>
    /// Component rows are created on demand by GetComponentItem, and rows that are not needed are
    /// hidden rather than destroyed.
    /// </summary>
    public List<UIBlueprintComponentItem> componentItems = new List<UIBlueprintComponentItem>();

    public List<UIBpFieldEntry> fieldEntryList = new List<UIBpFieldEntry>();

    /// <summary>
    /// blueprint.components holds four ints per entry: the item id, a count, the needed count, and
    /// an amount taken off the second value. The row count is therefore componentCount / 4.
    /// </summary>
    public int componentCount;

    /// <summary>
    /// This counts the field entries shown by the last Refresh. Refresh also passes it to
    /// ClearComponentItems as the number of rows to keep active.
    /// </summary>
    public int fieldEntryActiveCount;

    public bool showFieldLimitTip;

    [NonSerialized]
    public Player player;
    [NonSerialized]
    public PlayerController playerController;
    [NonSerialized]
    public BuildTool_BlueprintCopy copyBuildTool;
    [NonSerialized]
    public BuildTool_BlueprintPaste pasteBuildTool;
    /// <summary>
    /// _OnUpdate or OnPlayerPackageChange sets this flag, and once it is set the package scan
    /// stops. OnSaveClick clears it after its delete.
    /// </summary>
    public bool playerPackageChange;

    public const int kMaxFieldCount = 20;

    [NonSerialized]
    public RectTransform signalTagPickerRT;
    /// <summary>
    /// This is scratch space mapping an item id to the total amount missing. Refresh, both paste
    /// handlers and ClearCustomFieldMemory clear and refill it.
    /// </summary>
    public Dictionary<int, int> _tmp_dict = new Dictionary<int, int>();

    /// <summary>
    /// Each of these flags makes _OnUpdate run one Refresh and then reset the flag. The two
    /// refreshes differ only in forModify.
    /// </summary>
    public bool refreshInputNextFrame;
    public bool modifyInputNextFrame;

    public static char[] splitter = new[] { ' ', '\t', '\n' };

    public bool event_lock;

    /// <summary>
    /// This is the thumbnail icon slot (0 to 4) that OnSignalPickerReturn writes into; slot 5
    /// writes the layout instead. The right-click handlers set it.
    /// </summary>
    public int icon_picking_idx;

    /// <summary>
    /// Refresh folds unfolded component rows with this id, and the paste checks leave it out of the
    /// package comparison.
    /// </summary>
    public const int kFoundationItemId = 1131;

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
        // The player and controller are cached once here, and _OnUpdate reads the package through
        // them every frame.
        timeLabelTrans = creationTimeText.rectTransform;
        player = uiGame.gameData.mainPlayer;
        playerController = player.controller;

        // Clearing the listeners first leaves OnPasteClick as the paste button's only handler.
        pasteButton.onClick.RemoveAllListeners();
        pasteButton.onClick.AddListener(OnPasteClick);
        addFieldBtn.onClick += OnAddFieldBtnClick;
        authorUIInput.onEndEdit += OnAuthorTextEndEdit;
        customVersionUIInput.onEndEdit += OnCustomVersionTextEndEdit;

        // Removing an external field entry rebuilds browser.currentExternalFields, which the next
        // Refresh reads.
        externalFieldEntry.onRemoveClick = CollectExternalFields;
        // The field limit is formatted into the translated tip text once, at init.
        fieldLimitTipText.text = string.Format("BPField Limit Tip".Translate(), kMaxFieldCount);

        // One hidden signal icon is created per SignalProto.setMask entry. A pointer down on any
        // of them passes the signal id to OnSignalPickerReturn.
        for (int j = 0; j < SignalProto.setMask.Length; j++)
        {
            UIResCountIcon icon = UnityEngine.Object.Instantiate<UIResCountIcon>(UIItemup.signalResPrefab, contentTrans, false);
            icon.OnPointerDownAction = OnSignalPickerReturn;
            icon.gameObject.SetActive(false);
        }

        iconNeededSprite = UIRes.instance.iconSpecialSprites[3];
        timeLabelTrans = creationTimeText.rectTransform;

        copyBtnText.text = "Copy".Translate();
        pasteBtnText.text = "Paste".Translate();
        pasteOnlyFacilityBtnText.text = "Only Facility".Translate();
        saveBtnText.text = "Save Changes".Translate();
        deleteBtnText.text = "Delete".Translate();
        // When CoreMod has a custom UI, the quit, save and use buttons are removed from the panel.
        if(CoreMod._instance != null && CoreMod._instance.customUI != null)
        {
            UnityEngine.Object.Destroy(quitButton.gameObject);
            UnityEngine.Object.Destroy(saveButton.gameObject);
            UnityEngine.Object.Destroy(useButton.gameObject);
        }
        return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void _OnFree()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void _OnRegEvent()
    {
        saveChangesButton.onClick.AddListener(OnSaveChangesClick);
        deleteButton.onClick.AddListener(OnDeleteClick);
        resetButton.onClick.AddListener(OnResetClick);
        quitButton.onClick.AddListener(OnQuitClick);
        copyButton.onClick.AddListener(OnCopyClick);
        pasteOnlyFacilityButton.onClick.AddListener(OnPasteOnlyFacilityClick);
        saveButton.onClick.AddListener(OnSaveClick);
        useButton.onClick.AddListener(OnUseClick);
        savePathInput.onEndEdit.AddListener(OnSavePathEndEdit);
        shortUIInput.onEndEdit += OnShortTextEndEdit;
        descUIInput.onEndEdit += OnDescTextEndEdit;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void _OnUnregEvent()
    {
        saveChangesButton.onClick.RemoveListener(OnSaveChangesClick);
        deleteButton.onClick.RemoveListener(OnDeleteClick);
        resetButton.onClick.RemoveListener(OnResetClick);
        quitButton.onClick.RemoveListener(OnQuitClick);
        copyButton.onClick.RemoveListener(OnCopyClick);
        pasteOnlyFacilityButton.onClick.RemoveListener(OnPasteOnlyFacilityClick);
        saveButton.onClick.RemoveListener(OnSaveClick);
        useButton.onClick.RemoveListener(OnUseClick);
        savePathInput.onEndEdit.RemoveListener(OnSavePathEndEdit);
        shortUIInput.onEndEdit -= OnShortTextEndEdit;
        descUIInput.onEndEdit -= OnDescTextEndEdit;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void _OnOpen()
    {
        decalReform._Open();
        undecalReform._Open();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void _OnClose()
    {
        decalReform._Close();
        undecalReform._Close();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void _OnUpdate()
    {
        if (refreshInputNextFrame)
        {
            refreshInputNextFrame = false;
            Refresh(false, false, true, false);
        }

        if (modifyInputNextFrame)
        {
            modifyInputNextFrame = false;
            Refresh(true, false, true, false);
        }

        // The 180 slots (6 x 30) are compared by count. The first difference sets the flag and
        // returns from the whole update, so the usage and button state below waits until the next
        // frame.
        if (!playerPackageChange)
        {
            for (int i = 0; i < 6; i++)
            {
                for (int j = 0; j < 30; j++)
                {
                    if (player.package.grids[i * 30 + j].count != playerController.fakePackage.grids[i * 30 + j].count)
                    {
                        playerPackageChange = true;
                        return;
                    }
                }
            }
        }

        // The mode is Browser while the browser is open, Copy when the pointer is in the editor
        // area, and Paste otherwise.
        usage = browser.isShowing ? EUsage.Browser : (VFInput.inEditorArea ? EUsage.Copy : EUsage.Paste);

        // Copy shows only in Copy mode and Paste only in Paste mode. Paste-only-facility shows in
        // both non-browser modes, and save-changes and delete show only in Browser mode.
        copyButton.gameObject.SetActive(usage == EUsage.Copy);
        pasteButton.gameObject.SetActive(usage == EUsage.Paste);
        pasteOnlyFacilityButton.gameObject.SetActive(usage != EUsage.Browser);
        saveChangesButton.gameObject.SetActive(usage == EUsage.Browser);
        deleteButton.gameObject.SetActive(usage == EUsage.Browser);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetBlueprint(BlueprintData _blueprint, string _fullpath)
    {
        // This resets newPath to the given path. Refresh then recalculates the cost list and loads
        // the header stored at that path.
        settingPanel.Hide();
        originalPath = _fullpath;
        newPath = originalPath;
        blueprint = _blueprint;
        Refresh(false, true, true, true);
    }

    /// <summary>
    /// SetTextWithoutNotify fills the inputs without firing their end-edit handlers, so a refresh
    /// does not call back into the edit code that started it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Refresh(bool forModify, bool refreshComponent, bool refreshCode, bool loadExistHead = false)
    {
        thumbImage.sprite = blueprint.thumbnail;
        thumbShortText.text = blueprint.shortDesc;
        thumbLayoutCombo.itemIndex = blueprint.layout;
        savePathInput.SetTextWithoutNotify(Path.GetFileNameWithoutExtension(newPath));
        shortTextInput.SetTextWithoutNotify(blueprint.shortDesc);
        authorTextInput.SetTextWithoutNotify(blueprint.desc2);
        customVersionTextInput.SetTextWithoutNotify(blueprint.desc3);
        // When modifying, a description that differs from the input is written only to the text
        // component, so the input's stored text is not replaced.
        if (forModify && blueprint.desc != descTextInput.text)
        {
            descTextInput.textComponent.text = blueprint.desc;
        }
        else
        {
            descTextInput.SetTextWithoutNotify(blueprint.desc);
        }
        // Shows the game time elapsed since creatingTime, formatted by GetTimeStr.
        creationTimeText.text = GetTimeStr(DSPGame.gameTime - blueprint.creatingTime);

        ulong steamWorkshopId;
        // Picks the version line: desc2 and the id parsed from an external-field file name;
        // otherwise desc2 and desc3 when desc2 is set; otherwise the running version and game
        // version.
        if (BlueprintUtils.ParseExternalFieldFileName(Path.GetFileName(blueprint.filePath), out steamWorkshopId, out _))
        {
            creationVersionText.text = string.Format("Creation Version".Translate(), blueprint.desc2, steamWorkshopId);
        }
        else if (!string.IsNullOrEmpty(blueprint.desc2))
        {
            creationVersionText.text = string.Format("Creation Version".Translate(), blueprint.desc2, blueprint.desc3);
        }
        else
        {
            creationVersionText.text = string.Format("Creation Version".Translate(), VersionInfo.CURRENT_VERSION_STR, FactoryAnalysis.GameVersion);
        }

        if (loadExistHead)
        {
            LoadExistHeadInfo(newPath);
        }
        else
        {
            pathErrored = CheckSavePath();
            savePathStateText.text = pathErrored ? "Blueprint Save Path Taken".Translate() : "Blueprint Save Path OK".Translate();
            savePathStateText.color = (pathName != preoriginalPath && pathErrored) ? buildingPathWarningColor : buildingPathNormalColor;
            savePathErrorTip.SetActive(pathErrored);
            savePathErrorText.text = "Blueprint Save Path Error".Translate();
        }

        int zoneIndex = 0;
        // Takes the text after the last '<' in desc3, up to the first '>', '.' or ','; for
        // "…<2.001>" that is "2". With no '<', LastIndexOf gives -1 and the cut starts at the
        // beginning of the string.
        var zoneStr = blueprint.desc3.Substring(blueprint.desc3.LastIndexOf('<') + 1).Split('>', '.', ',')[0];
        // maxZone is 0 when year is null; otherwise it is worldRadiusScale truncated after adding
        // 1e-3. The share code is dimmed to alpha 0.2 when maxZone is below 16 and the parsed zone
        // is greater.
        var maxZone = year == null ? 0 : (int)(DSPGame.globalOption.worldRadiusScale + 1e-3);
        shareCodeText.color = new Color(1, 1, 1, maxZone < 16 && int.TryParse(zoneStr, out zoneIndex) && zoneIndex > maxZone ? .2f : 1);
        shareCodeText.text = newPath;
        shareLengthText.color = new Color(1, 1, 1, sizeCorrected == true ? .2f : 1);
        shareLengthText.text = sizeCorrected == null ? string.Empty : string.Format("Zone Limit".Translate(), zoneIndex, GetZoneName(zoneIndex));

        tipButton2.tips.tipText = blueprint.shortDesc;
        //路径问题
        bool forceFold = CheckBlueprintKeySpelling(blueprint.shortDesc);
        // forceFold starts from CheckBlueprintKeySpelling on the short text. It is forced on when
        // newPath's folder is not the browser's current folder, and that mismatch also reaches
        // each field entry as incorrectPath.
        bool incorrectPath = false;
        if (Path.GetDirectoryName(newPath) != uiGame.blueprintBrowser.currentDir)
        {
            forceFold = true;
            incorrectPath = true;
        }
        // The fields array is zeroed on every Refresh.
        Array.Clear(blueprint.fields, 0, blueprint.fields.Length);

        // Costs are recalculated only when asked. Without that, edits such as OnItemRemove stay in
        // place.
        if (refreshComponent)
        {
            blueprint.components = BlueprintCost.CalculateCost(blueprint, blueprint.groups, blueprint.cursorTargetArea, false);
        }
        //刷新 cost列表
        componentCount = blueprint.components.Length;
        // 刷新 公共区的 自定义区域
        fieldEntryActiveCount = 0;
        showFieldLimitTip = false;
        // External fields are added until the total reaches 20, and the rest are skipped with the
        // limit tip turned on. For example, 18 custom fields plus 4 external ones shows 2 entries.
        int customfieldcount = CalculateCustomFieldCount(blueprint);
        addFieldBtn.gameObject.SetActive(customfieldcount < kMaxFieldCount);
        if (browser.currentExternalFields != null)
        {
            foreach (var field in browser.currentExternalFields)
            {
                if (customfieldcount >= kMaxFieldCount)
                {
                    showFieldLimitTip = true;
                    break;
                }
                customfieldcount++;
                UIBpFieldEntry fieldEntry = GetFieldEntryItem(fieldEntryActiveCount);
                fieldEntry.SetField(blueprint, field, incorrectPath);
                fieldEntry.rectTrans.sizeDelta = new Vector2(430f, kFieldItemHeight);
                fieldEntryActiveCount++;
            }
        }
        // The copy button moves down by kFieldItemHeight + 5 for each shown entry.
        copyBtnTrans.localPosition = new Vector3(0f, 0f - ((kFieldItemHeight + 5f) * fieldEntryActiveCount), 0f);

        // With no fields counted the tip stays hidden. Otherwise it follows showFieldLimitTip and
        // sits just below the copy button.
        if (customfieldcount == 0)
        {
            fieldLimitTipText.gameObject.SetActive(false);
        }
        else
        {
            fieldLimitTipText.gameObject.SetActive(showFieldLimitTip);
            fieldLimitTipText.rectTransform.localPosition = new Vector3(
                fieldLimitTipText.rectTransform.localPosition.x
                , 0f - ((kFieldItemHeight + 5f) * fieldEntryActiveCount + copyBtnTrans.rect.height / 2 + 5f)
                , fieldLimitTipText.rectTransform.localPosition.z);
        }

        //刷新 往区域生成配方
        ClearComponentItems(fieldEntryActiveCount);

        int grey = 0;
        float expandedHeight = 0f;
        // One row is laid out per four-int entry. Under forceFold every row folds; otherwise, when
        // no header is being loaded, an unfolded row with a needed count of 0 or less folds and
        // counts as grey, and the others add their height.
        for (int i = 0; i < componentCount; i += 4)
        {
            UIBlueprintComponentItem obj = SetComponentItem(i / 4, blueprint.components[i], blueprint.components[i + 1]);
            if (forceFold)
            {
                obj.SetRecipeFolding(true);
            }
            else if (!loadExistHead && !obj.folded)
            {
                if (blueprint.components[i + 2] <= 0)
                {
                    //灰色
                    obj.SetRecipeFolding(true);
                    grey += 1;
                }
                else
                {
                    //正常
                    expandedHeight += obj.expHeight;
                }
            }
        }
        // With more than one grey row, the first grey row whose oldBar is full stays folded and
        // each later one unfolds. Three such rows leave the first folded and open the other two.
        if (grey > 1)
        {
            bool reFolding = false;
            for (int i = 0; i < componentCount; i += 4)
            {
                UIBlueprintComponentItem obj = GetComponentItem(i / 4);
                if (blueprint.components[i + 2] <= 0 && obj.oldBar.value == 1f)
                {
                    if (reFolding)
                    {
                        //灰色折叠,再有则取消
                        obj.SetRecipeFolding(false);
                        expandedHeight += obj.expHeight;
                    }
                    reFolding = true;
                }
            }
        }

        float foldedHeight = 0f;
        // Rows past the active entries with kFoundationItemId are folded unless forceFold is on,
        // and their height is added.
        for (int i = componentCount / 4; i < componentItems.Count; i++)
        {
            UIBlueprintComponentItem obj = GetComponentItem(i);
            if (!forceFold && !obj.folded && obj.itemId == kFoundationItemId)
            {
                obj.SetRecipeFolding(true);
                foldedHeight += obj.expHeight;
            }
        }
        // When no height has been added, the missing amount per item is summed as needed − (count
        // − last value). For example, counts 10, need 12 and last value 2 give 12 − 8 = 4.
        if (expandedHeight + foldedHeight == 0f)
        {
            _tmp_dict.Clear();
            for (int i = 0; i < componentCount; i += 4)
            {
                int key = blueprint.components[i];
                int allCount = blueprint.components[i + 1];
                int needCount = blueprint.components[i + 2];
                allCount -= blueprint.components[i + 3];

                int missing = needCount - allCount;
                if (_tmp_dict.ContainsKey(key))
                {
                    _tmp_dict[key] += missing;
                }
                else
                {
                    _tmp_dict[key] = missing;
                }
            }
            for (int i = componentCount / 4; i < componentItems.Count; i++)
            {
                UIBlueprintComponentItem obj = GetComponentItem(i);
                if (_tmp_dict.ContainsKey(obj.itemId))
                {
                    // A trailing row whose needCount minus the missing sum is below 1 is folded,
                    // and its item's missing total is reset to 0.
                    int left = obj.needCount - _tmp_dict[obj.itemId];
                    if (left < 1)
                    {
                        _tmp_dict[obj.itemId] = 0;
                        obj.SetRecipeFolding(true);
                        foldedHeight += obj.expHeight;
                    }
                }
            }
        }
        if (componentItems.Count > 0)
        {
            // 45 of height is added to the last row if anything was counted, and otherwise to the
            // second-last row. The index is clamped at 0, so a single row still gets it.
            componentItems[Math.Max(0, componentItems.Count - ((expandedHeight + foldedHeight > 0f) ? 1 : 2))].expHeight += 45f;
        }

        // Two are subtracted from the building count when the blueprint has back mats and
        // usedBackMats is 0 or above. The count turns the exceed colour when it is above
        // maxBuildCount.
        blueprint.buildingCount = BlueprintUtils.CalculateBuildingCount(blueprint.data) - ((blueprint.hasBackMats && blueprint.usedBackMats >= 0) ? 2 : 0);
        buildingCountText.color = (blueprint.buildingCount > blueprint.maxBuildCount) ? buildingCountExceedColor : buildingCountNormalColor;
        buildingCountText.text = string.Format("Layout Settings Building Count".Translate(), blueprint.buildingCount, blueprint.maxBuildCount);

        // Both reform items go back to -1 so their right click does nothing unless SetDisplay runs
        // below for a positive slot.
        decalReform._index = -1;
        undecalReform._index = -1;
        if (blueprint.bricks[20] > 0)
        {
            decalReform.SetDisplay(20, blueprint.bricks[20]);
        }
        if (blueprint.bricks[21] > 0)
        {
            undecalReform.SetDisplay(21, blueprint.bricks[21]);
        }
        // Each counter is 1 when its slot is negative. The text turns the exceed colour when the
        // two counters differ.
        int decals = (blueprint.bricks[20] < 0) ? 1 : 0;
        int undecals = (blueprint.bricks[21] < 0) ? 1 : 0;
        reformCountText.color = ((decals != undecals) ? buildingCountExceedColor : buildingCountNormalColor);
        reformCountText.text = string.Format("Layout Settings ModelPacking".Translate(), decals, undecals);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void LoadExistHeadInfo(string fullPath)
    {
        // Reads the file's header into _tmp_header_bp. The header counts as valid only when its
        // short text matches the file name without extension, for example a header short text
        // "Mine" for a file named Mine.
        _tmp_header_bp.FromHeader(BlueprintData.ReadHeader(fullPath));
        string fileName = Path.GetFileNameWithoutExtension(fullPath);
        if (_tmp_header_bp.shortDesc == fileName)
        {
            if (_tmp_header_bp.thumbnail)
            {
                thumbImage.sprite = _tmp_header_bp.thumbnail;
                thumbShortText.text = _tmp_header_bp.shortDesc;
                thumbLayoutCombo.itemIndex = _tmp_header_bp.layout;
            }
            creationVersionText.text = string.Format("Creation Version".Translate(), _tmp_header_bp.desc2, _tmp_header_bp.desc3);
            creationTimeText.text = GetTimeStr(DSPGame.gameTime - _tmp_header_bp.creatingTime);

            // This choice overrides the version text set just above, using the same three-way rule
            // as Refresh.
            if (BlueprintUtils.ParseExternalFieldFileName(Path.GetFileName(fullPath), out var steamWorkshopId, out _))
            {
                creationVersionText.text = string.Format("Creation Version".Translate(), _tmp_header_bp.desc2 ,steamWorkshopId);
            }
            else if (!string.IsNullOrEmpty(_tmp_header_bp.desc2))
            {
                creationVersionText.text = string.Format("Creation Version".Translate(), _tmp_header_bp.desc2, _tmp_header_bp.desc3);
            }
            else
            {
                creationVersionText.text = string.Format("Creation Version".Translate(), VersionInfo.CURRENT_VERSION_STR, FactoryAnalysis.GameVersion);
            }

            // All component rows are hidden in both branches.
            ClearComponentItems();
        }
        else
        {
            savePathStateText.text = "Blueprint Save Explain".Translate();
            savePathStateText.color = buildingPathNormalColor;
            savePathErrorTip.SetActive(value: false);
            creationVersionText.text = "Blueprint Error".Translate();
            creationTimeText.text = "Blueprint Error".Translate();
            ClearComponentItems();
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetThumbnailLayout()
    {
        // Stores the combo's layout and a new thumbnail sprite in the blueprint, then shows it.
        blueprint.layout = thumbLayoutCombo.itemIndex;
        blueprint.thumbnail = UIBlueprintBrowser.CreateThumbnail(blueprint);
        thumbImage.sprite = blueprint.thumbnail;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetIconsLayout()
    {
        // The icons come from the header of the file at newPath, not from the blueprint in memory.
        // All five images are enabled here, and SetImageIcon then hides the empty ones.
        _tmp_header_bp.FromHeader(BlueprintData.ReadHeader(newPath));
        thumbIconImage0.enabled = true;
        thumbIconImage1.enabled = true;
        thumbIconImage2.enabled = true;
        thumbIconImage3.enabled = true;
        thumbIconImage4.enabled = true;
        int icon = _tmp_header_bp.layout;
        // The layout selects five entries of summaryIcons (layout 2 uses indexes 10 to 14). A
        // positive entry wins over the header's own icon.
        int icon0 = BlueprintBrowser.summaryIcons[icon * 5] <= 0 ? _tmp_header_bp.icon0 : BlueprintBrowser.summaryIcons[icon * 5];
        int icon1 = BlueprintBrowser.summaryIcons[icon * 5 + 1] <= 0 ? _tmp_header_bp.icon1 : BlueprintBrowser.summaryIcons[icon * 5 + 1];
        int icon2 = BlueprintBrowser.summaryIcons[icon * 5 + 2] <= 0 ? _tmp_header_bp.icon2 : BlueprintBrowser.summaryIcons[icon * 5 + 2];
        int icon3 = BlueprintBrowser.summaryIcons[icon * 5 + 3] <= 0 ? _tmp_header_bp.icon3 : BlueprintBrowser.summaryIcons[icon * 5 + 3];
        int icon4 = BlueprintBrowser.summaryIcons[icon * 5 + 4] <= 0 ? _tmp_header_bp.icon4 : BlueprintBrowser.summaryIcons[icon * 5 + 4];
        SetImageIcon(thumbIconImage0, icon0);
        SetImageIcon(thumbIconImage1, icon1);
        SetImageIcon(thumbIconImage2, icon2);
        SetImageIcon(thumbIconImage3, icon3);
        SetImageIcon(thumbIconImage4, icon4);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetIconRect(RectTransform rct, int x, int y, int w)
    {
        // Icons sit on a 35-unit grid centred on the panel: x = 0 goes to -77.5 and x = 5 to 97.5,
        // and y counts downward.
        Vector3 localPosition = rct.localPosition;
        localPosition.x = (x * 35f) - 77.5f;
        localPosition.y = (y * -35f) + 77.5f;
        rct.localPosition = localPosition;
        rct.sizeDelta = new Vector2(w * 35f, 35f);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetImageIcon(Image image, int icon)
    {
        if (icon > 0)
        {
            image.enabled = true;
            image.sprite = ItemProto.GetItemIcon(icon);
        }
        else
        {
            image.enabled = false;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public UIBlueprintComponentItem SetComponentItem(int index, int itemId, int itemCount)
    {
        UIBlueprintComponentItem componentItem = GetComponentItem(index);
        componentItem.index = index;
        componentItem.itemId = itemId;
        componentItem.needCount = itemCount;
        componentItem.position = index;
        componentItem.descTrans.localPosition = new Vector3(0f, 0f - kItemIconHeight, 0f);
        componentItem.descTrans.sizeDelta = new Vector2(componentItem.expandInfoWidth, 0f);
        // Layouts below 9 use the small image and 9 or above use the big one.
        componentItem.small.enabled = (blueprint.layout < 9);
        componentItem.big.enabled = (blueprint.layout >= 9);
        return componentItem;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ClearComponentItems(int activeCount = 0)
    {
        // The first activeCount rows stay visible and the rest are hidden; the default of 0 hides
        // them all.
        for (int i = 0; i < componentItems.Count; i++)
        {
            componentItems[i].gameObject.SetActive(i < activeCount);
        }
    }

    public void OnSavePathEndEdit(string str)
    {
        // Empty input is ignored. The cleaned-up name is joined to the browser's folder, and only
        // a changed path reloads, showing any existing file's header at that path.
        if (!string.IsNullOrEmpty(str))
        {
            str = Path.Combine(browser.currentDir , SanitizeFileName(str));
            if (str != newPath)
            {
                newPath = str;
                Refresh(forModify: false, refreshComponent: false, refreshCode: true, loadExistHead: true);
            }
        }
    }

    public void OnShortTextEndEdit(string str)
    {
        // Each newline, tab, CR, VT or FF becomes one space, so "a\r\nb" becomes "a  b". The
        // builder is shared with the browser and emptied first.
        BlueprintBrowser.tmpbuilder.Length = 0;
        foreach (var c in str)
        {
            if (c != '\n' && c != '\t' && c != '\r' && c != '\v' && c != '\f')
            {
                BlueprintBrowser.tmpbuilder.Append(c);
            }
            else
            {
                BlueprintBrowser.tmpbuilder.Append(' ');
            }
        }
        str = BlueprintBrowser.tmpbuilder.ToString();
        blueprint.shortDesc = str;
        Refresh(true, false, true);
    }

    public void OnDescTextEndEdit(string str)
    {
        // "\r\n" is replaced first so a Windows line break becomes a single "\n" escape, not two.
        // Text over 600 characters after conversion keeps the old description. No Refresh follows.
        str = str.Replace("\r\n", "\\n");
        str = str.Replace("\n", "\\n");
        str = str.Replace("\r", "\\n");
        str = str.Replace("\v", "\\n");
        str = str.Replace("\f", "\\n");
        str = str.Replace("\t", " ");
        if (str.Length > 600)
        {
            str = blueprint.desc;
        }
        blueprint.desc = str;
        descTextInput.textComponent.text = str;
    }

    public void OnLayoutItemIndexChange()
    {
        // Only the shown sprite is replaced here; blueprint.thumbnail is set only in
        // SetThumbnailLayout.
        blueprint.layout = thumbLayoutCombo.itemIndex;
        thumbImage.sprite = UIBlueprintBrowser.CreateThumbnail(blueprint);
        thumbLayoutCombo.Close();
    }

    /// <summary>
    /// Icon 0 passes its argument as the copy tool's layout; icons 1 to 4 take theirs from
    /// summaryIcons for the current layout. Nothing happens without a copy tool.
    /// </summary>
    public void OnThumbIcon0Click(int obj)
    {
        if (copyBuildTool != null)
        {
            copyBuildTool.currentLayout = obj;
        }
    }

    public void OnThumbIcon1Click(int obj)
    {
        if (copyBuildTool != null)
        {
            copyBuildTool.currentLayout = BlueprintBrowser.summaryIcons[blueprint.layout * 5 + 1];
        }
    }

    public void OnThumbIcon2Click(int obj)
    {
        if (copyBuildTool != null)
        {
            copyBuildTool.currentLayout = BlueprintBrowser.summaryIcons[blueprint.layout * 5 + 2];
        }
    }

    public void OnThumbIcon3Click(int obj)
    {
        if (copyBuildTool != null)
        {
            copyBuildTool.currentLayout = BlueprintBrowser.summaryIcons[blueprint.layout * 5 + 3];
        }
    }

    public void OnThumbIcon4Click(int obj)
    {
        if (copyBuildTool != null)
        {
            copyBuildTool.currentLayout = BlueprintBrowser.summaryIcons[blueprint.layout * 5 + 4];
        }
    }

    /// <summary>
    /// Shows and places the signal picker, then records which icon slot its next pick fills.
    /// </summary>
    public void OnThumbIcon0RightClick(int obj)
    {
        signalTagPickerRT.gameObject.SetActive(true);
        if (signalTagPickerRT.gameObject.activeSelf)
        {
            signalTagPickerRT.anchoredPosition = CalcSignalIconPickerPos();
            event_lock = false;
            icon_picking_idx = 0;
        }
    }

    public void OnThumbIcon1RightClick(int obj)
    {
        signalTagPickerRT.gameObject.SetActive(true);
        if (signalTagPickerRT.gameObject.activeSelf)
        {
            signalTagPickerRT.anchoredPosition = CalcSignalIconPickerPos();
            event_lock = false;
            icon_picking_idx = 1;
        }
    }

    public void OnThumbIcon2RightClick(int obj)
    {
        signalTagPickerRT.gameObject.SetActive(true);
        if (signalTagPickerRT.gameObject.activeSelf)
        {
            signalTagPickerRT.anchoredPosition = CalcSignalIconPickerPos();
            event_lock = false;
            icon_picking_idx = 2;
        }
    }

    public void OnThumbIcon3RightClick(int obj)
    {
        signalTagPickerRT.gameObject.SetActive(true);
        if (signalTagPickerRT.gameObject.activeSelf)
        {
            signalTagPickerRT.anchoredPosition = CalcSignalIconPickerPos();
            event_lock = false;
            icon_picking_idx = 3;
        }
    }

    public void OnThumbIcon4RightClick(int obj)
    {
        signalTagPickerRT.gameObject.SetActive(true);
        if (signalTagPickerRT.gameObject.activeSelf)
        {
            signalTagPickerRT.anchoredPosition = CalcSignalIconPickerPos();
            event_lock = false;
            icon_picking_idx = 4;
        }
    }

    public void OnSignalPickerReturn(int signalId)
    {
        // The picked signal id goes into the chosen icon slot, the icon images are reloaded from
        // the file at newPath, and a new thumbnail sprite is shown. Slot 5 sets the layout, and
        // any other index does nothing.
        switch (icon_picking_idx)
        {
            case 0:
                blueprint.icon0 = signalId;
                SetIconsLayout();
                thumbImage.sprite = UIBlueprintBrowser.CreateThumbnail(blueprint);
                break;
            case 1:
                blueprint.icon1 = signalId;
                SetIconsLayout();
                thumbImage.sprite = UIBlueprintBrowser.CreateThumbnail(blueprint);
                break;
            case 2:
                blueprint.icon2 = signalId;
                SetIconsLayout();
                thumbImage.sprite = UIBlueprintBrowser.CreateThumbnail(blueprint);
                break;
            case 3:
                blueprint.icon3 = signalId;
                SetIconsLayout();
                thumbImage.sprite = UIBlueprintBrowser.CreateThumbnail(blueprint);
                break;
            case 4:
                blueprint.icon4 = signalId;
                SetIconsLayout();
                thumbImage.sprite = UIBlueprintBrowser.CreateThumbnail(blueprint);
                break;
            case 5:
                blueprint.layout = signalId;
                thumbImage.sprite = UIBlueprintBrowser.CreateThumbnail(blueprint);
                break;
        }
    }

    public void OnItemRemove(int itemId)
    {
        if (itemId > 0)
        {
            // idx - idx % 4 points at the first int of each entry, so all four ints of every entry
            // with this item id are dropped. For example, [5,1,1,0, 7,2,2,0] without 5 becomes
            // [7,2,2,0].
            blueprint.components = blueprint.components.Where((val, idx) => blueprint.components[idx - idx % 4] != itemId).ToArray();
        }
        Refresh(forModify: true, refreshComponent: false, refreshCode: true);
    }

    public void OnReformRemove(int reformType)
    {
        // A zero slot fails SetDisplay's positive check in Refresh, so that reform item stays
        // inactive.
        blueprint.bricks[reformType] = 0;
        Refresh(forModify: true, refreshComponent: false, refreshCode: true);
    }

    public void OnCopyClick()
    {
        // The browser is pointed back at this blueprint and its original path before the paste
        // target is set.
        browser.SetSelectedBlueprint(blueprint, originalPath);
        playerController.currentBlueprintPaste = blueprint;
        uiGame.ShowBuildMenu();
    }

    public void OnPasteClick()
    {
        // While the copy tool is active the click ends the paste. Otherwise nothing happens while
        // any error tip is showing.
        if (!uiGame.blueprintCopyTool.active)
        {
            bool blocked = savePathErrorTip.activeSelf || shortTextErrorTip.activeSelf || descTextErrorTip.activeSelf;
            if (!blocked)
            {
                if (!browser.isLayoutSettingOpen)
                {
                    // Outside layout settings, desc2 and desc3 are overwritten. desc3 ends in
                    // "<radius + 1e-3>", which Refresh later reads back as a zone.
                    blueprint.desc2 = examples[0];
                    blueprint.desc3 = $"{VersionInfo.CURRENT_VERSION_STR}(version=\"{FactoryAnalysis.GameVersion}\" <{DSPGame.globalOption.worldRadiusScale + 1e-3}>)";
                }
                _tmp_dict.Clear();
                for (int i = 0; i < componentCount / 4; i++)
                {
                    int key = blueprint.components[i * 4];
                    int allCount = blueprint.components[i * 4 + 1];
                    int needCount = blueprint.components[i * 4 + 2];
                    allCount -= blueprint.components[i * 4 + 3];
                    // An entry needing more than 5 and short of it sets blocked and stops the sum,
                    // but the package check below still runs.
                    if (needCount > 0 && allCount < needCount && needCount > 5)
                    {
                        blocked = true;
                        break;
                    }
                    if (_tmp_dict.ContainsKey(key))
                    {
                        _tmp_dict[key] += needCount - allCount;
                    }
                    else
                    {
                        _tmp_dict[key] = needCount - allCount;
                    }
                }
                // Checks the first ten factoryBuildMats, excluding foundation. For example, need
                // 4, count 3 and last value 0 give a missing amount of 1; with none in the
                // package, the box ends in " x1".
                for (int j = 0; j <= 9; j++)
                {
                    var itemId = ItemProto.factoryBuildMats[j];
                    if (itemId != kFoundationItemId && _tmp_dict.ContainsKey(itemId))
                    {
                        int left = player.package.GetItemCount(itemId) - _tmp_dict[itemId];
                        if (left < 0)
                        {
                            uiGame.ShowMessageBox("缺少物品提示标题".Translate(), "缺少物品提示内容".Translate() + LDB.ItemName(itemId) + " x" + (-left), null, null);
                            return;
                        }
                    }
                }
                if (!BlueprintUtils.LoadBlueprintToPasteTool(player, false, blueprint))
                {
                    Debug.LogWarning("current blueprint have problem, can't load to paste");
                    return;
                }
                // BeginPaste runs even when blocked, because it is evaluated before !blocked. Only
                // a started, unblocked paste stores the file path and closes the browser through
                // OnCopyClick.
                if (uiGame.blueprintCopyTool.BeginPaste() && !blocked)
                {
                    // 如果游戏默认剪贴板切换为蓝图模式下，如果有规划蓝图的 区域逻辑则必须清除掉。
                    if (!browser.isShowing && PlanetModelingManager.isPlanetCursor)
                    {
                        // Planning embryo points are removed when the paste starts outside the
                        // browser with the planet cursor active.
                        PlanetModelingManager.DeleteEmbryoPoints(GameMain.mainPlayer.planetData, GameMain.mainPlayer.controller);
                    }
                    if (!string.IsNullOrEmpty(blueprint.filePath))
                    {
                        CoreMod.ClipboardTempStorage.TempStorageFileName = blueprint.filePath;
                        Debug.Log("Blueprint: File name stored for auto area application: " + blueprint.filePath);
                    }
                    else
                    {
                        CoreMod.ClipboardTempStorage.ClearAll();
                        Debug.Log("Blueprint: Cleared temporary storage (no file path)");
                    }
                    if (BlueprintApplyData.TrySave())
                    {
                        Debug.Log("Blueprint: Original file path saved to temporary storage for area restoration: " + blueprint.filePath);
                    }
                    else
                    {
                        Debug.LogError("Blueprint: Failed to save original file path during paste");
                    }
                    
                    browser.OnCopyClick();
                }
                else
                {
                    BlueprintApplyData.Clear();
                }
                
                return;
            }
        }
        else
        {
            uiGame.blueprintCopyTool.EndPaste();
        }
    }

    public void OnPasteOnlyFacilityClick()
    {
        // Runs the same gate and package check as OnPasteClick. It also needs
        // SetResPackageToBlueprint to succeed, and it clears BlueprintApplyData in both outcomes
        // without keeping any file path.
        if (!uiGame.blueprintCopyTool.active)
        {
            bool blocked = savePathErrorTip.activeSelf || shortTextErrorTip.activeSelf || descTextErrorTip.activeSelf;
            if (!blocked)
            {
                if (!browser.isLayoutSettingOpen)
                {
                    blueprint.desc2 = examples[0];
                    blueprint.desc3 = $"{VersionInfo.CURRENT_VERSION_STR}(version=\"{FactoryAnalysis.GameVersion}\" <{DSPGame.globalOption.worldRadiusScale + 1e-3}>)";
                }
                _tmp_dict.Clear();
                for (int i = 0; i < componentCount / 4; i++)
                {
                    int key = blueprint.components[i * 4];
                    int allCount = blueprint.components[i * 4 + 1];
                    int needCount = blueprint.components[i * 4 + 2];
                    allCount -= blueprint.components[i * 4 + 3];
                    if (needCount > 0 && allCount < needCount && needCount > 5)
                    {
                        blocked = true;
                        break;
                    }
                    if (_tmp_dict.ContainsKey(key))
                    {
                        _tmp_dict[key] += needCount - allCount;
                    }
                    else
                    {
                        _tmp_dict[key] = needCount - allCount;
                    }
                }
                for (int j = 0; j <= 9; j++)
                {
                    var itemId = ItemProto.factoryBuildMats[j];
                    if (itemId != kFoundationItemId && _tmp_dict.ContainsKey(itemId))
                    {
                        int left = player.package.GetItemCount(itemId) - _tmp_dict[itemId];
                        if (left < 0)
                        {
                            uiGame.ShowMessageBox("缺少物品提示标题".Translate(), "缺少物品提示内容".Translate() + LDB.ItemName(itemId) + " x" + (-left), null, null);
                            return;
                        }
                    }
                }
                bool res_pack_set = BlueprintUtils.SetResPackageToBlueprint(blueprint);
                if (!res_pack_set)
                {
                    Debug.LogWarning("not set res package");
                    return;
                }
                if (!BlueprintUtils.LoadBlueprintToPasteTool(player, true, blueprint))
                {
                    Debug.LogWarning("current blueprint have problem, can't load to paste only facility");
                    return;
                }
                if (uiGame.blueprintCopyTool.BeginPaste() && !blocked)
                {
                    browser.OnCopyClick();
                    BlueprintApplyData.Clear();
                }
                else
                {
                    BlueprintApplyData.Clear();
                }
            }
        }
        else
        {
            uiGame.blueprintCopyTool.EndPaste();
        }
    }

    public void OnSaveChangesClick()
    {
        // The edited values are read from the inputs before anything on disk changes.
        string savePath = newPath;
        int layout = thumbLayoutCombo.itemIndex;
        string shortDesc = shortTextInput.text;
        string author = authorTextInput.text;
        string customVersion = customVersionTextInput.text;
        string desc = descTextInput.textComponent.text;

        // The temporary blueprint gets a copy of the custom fields and an empty fields array. Only
        // active entries that are custom or externally updated are added to it.
        var tempBP = BlueprintData.CreateInstance();
        uiGame.blueprintBrowser.PreprocessLoadExtension(tempBP, blueprint);
        tempBP.fields = new int[0];

        for (int i = 0; i < fieldEntryList.Count; i++)
        {
            var fieldEntry = fieldEntryList[i];
            if (fieldEntry.active && (fieldEntry.isCustom || fieldEntry.externalUpdated))
            {
                BlueprintUtils.AddBlueprintField(tempBP, fieldEntry.fieldValue);
            }
        }

        //generate the data into one single temporary file
        uiGame.blueprintBrowser.SaveCurrentBluePrintToTemporaryFile();

        // The file at the browser's currentPath is deleted before writing, so a renamed blueprint
        // leaves nothing at its old path. The temporary file holds the pre-edit data meanwhile.
        uiGame.blueprintBrowser.DeleteCurrBlueprint(showDialog: false, quitInspect: false, refreshBrowser: false);

        blueprint.layout = layout;
        blueprint.shortDesc = shortDesc;
        blueprint.desc2 = author;
        blueprint.desc3 = customVersion;
        blueprint.desc = desc;
        blueprint.fields = tempBP.fields;

        out_files.Clear();
        // This saves the browser's currentBlueprint, which is the same object when the inspector
        // was opened through OnFileItemSelect. It removes the temporary file, refreshes the list
        // and returns the new path for SetBlueprint.
        string fullPath = uiGame.blueprintBrowser.SaveCurrentBluePrintInternal(ref out_files, savePath);
        SetBlueprint(blueprint, fullPath);
    }

    public void OnDeleteClick()
    {
        uiGame.blueprintBrowser.DeleteCurrBlueprint(showDialog: true, quitInspect: true, refreshBrowser : true);
    }

    public void OnSaveClick()
    {
        // Saves at the browser's current path. When the package changed, the same file is then
        // deleted, inspection ends and the flag is cleared.
        uiGame.blueprintBrowser.SaveCurrentBluePrint(out_files);
        if (playerPackageChange == true)
        {
            uiGame.blueprintBrowser.DeleteCurrBlueprint(showDialog: false, quitInspect: true);
            playerPackageChange = false;
        }
    }

    public void OnUseClick()
    {
        uiGame.blueprintBrowser.UseCurrentBlueprint();
        uiGame.ShowBuildMenu();
        UIRoot.instance.blueprintCopy.SelectHeaderAll();
    }

    public void OnQuitClick()
    {
        uiGame.blueprintBrowser.UnInspectCurrent();
    }

    public void OnResetClick()
    {
        // Reloads the header from the original path into the blueprint. The refresh loads no
        // header, so the path check runs again.
        blueprint.FromHeader(BlueprintData.ReadHeader(originalPath));
        Refresh(false, false, false, false);
    }

    public void OnPlayerPackageChange()
    {
        playerPackageChange = true;
    }

    public void OnLanguageChanged()
    {
        browser.RefreshAll();
        if (settingPanel && settingPanel.active)
        {
            settingPanel.OnLanguageChanged();
        }
    }

    public Vector2 CalcSignalIconPickerPos()
    {
        // The picker sits 700 units left of and 165 below the layout combo; a combo at (800, -50)
        // puts it at (100, -215).
        float x = thumbLayoutCombo.rectTrans.anchoredPosition.x - 170 * 4 - 20;
        float y = thumbLayoutCombo.rectTrans.anchoredPosition.y - 165;
        return new Vector2(x, y);
    }

    public unsafe void OnAddFieldBtnClick(int objId)
    {
        int count = CalculateBlueprintFieldCount(blueprint);
        bool isMax = count >= kMaxFieldCount;
        if (!isMax)
        {
            // Five bytes are reserved per field, less count / 20, so 12 fields give 60 bytes and
            // 19 give 95. Nothing is added at 20 or more fields, or when GenerateNonceField
            // reports the buffer full.
            int bufferSize = count * 5 - count / 20;
            byte* buffer = stackalloc byte[bufferSize];
            CalculateBlueprintFieldCount(blueprint, buffer, out int offset);
            int nonceFieldIndex = -1;
            BlueprintUtils.GenerateNonceField(buffer, offset, out nonceFieldIndex, out bool isFull);

            if (!isFull)
            {
                var field = blueprint.AddField(nonceFieldIndex);
                field.texts[0] = examples[28];
                Refresh(true, false, false, false);
            }
        }
    }


    public void OnAuthorTextEndEdit(string str)
    {
        // The refresh makes the creation version line pick up the new desc2. A custom version edit
        // shows only at the next refresh.
        blueprint.desc2 = str;

        Refresh(true, false, false, false);
    }

    public void OnCustomVersionTextEndEdit(string str)
    {
        blueprint.desc3 = str;
    }

    public void OnCustomFieldEndEdit(string str)
    {
        Refresh(true, false, true, false);
    }

    public void OnCustomFieldRemove(int fieldIndex)
    {
        blueprint.RemoveField(fieldIndex);
        Refresh(true, false, true, false);
    }

    public void CollectExternalFields(int excludeTargetId = -1)
    {
        var compatExternalFields = new List<UICustomDescEntryData>();
        var uiBehaviours = gameObject.GetComponentsInChildren<UIAddCustomDescEntry>(true).ToList();
        foreach (var uiBehaviour in uiBehaviours)
        {
            // Entries for the excluded target, and any whose Texts is not exactly 100 long, are
            // skipped; inactive children are included.
            if (uiBehaviour.TargetId == excludeTargetId || uiBehaviour.Texts.Length != 100)
            {
                continue;
            }

            var uiResult = new UICustomDescEntryData(uiBehaviour.TargetId);
            Array.Copy(uiBehaviour.Texts, uiResult.texts, 100);
            compatExternalFields.Add(uiResult);
        }

        // Sorted by sign0x100 in the low 16 bits and sign0x101 above them: 3 and 1 give 0x10003 =
        // 65539.
        compatExternalFields.Sort((x, y) => (int)((uint)x.sign0x100 | ((uint)x.sign0x101 << 16)) - (int)((uint)y.sign0x100 | ((uint)y.sign0x101 << 16)));

        browser.currentExternalFields = compatExternalFields;
    }


    public void ClearCustomFieldMemory()
    {
        // With fieldEntryActiveCount reset to 0, the last call hides every component row.
        _tmp_dict.Clear();
        fieldEntryActiveCount = 0;
        showFieldLimitTip = false;
        if (blueprint != null)
        {
            addFieldBtn.gameObject.SetActive(CalculateCustomFieldCount(blueprint) < kMaxFieldCount);
        }
        ClearComponentItems(fieldEntryActiveCount);
    }

    public enum EUsage
    {
        Browser,
        Copy,
        Paste
    }
}
