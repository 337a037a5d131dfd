/*
 * Drives the advanced multithreading options window, which picks main and worker thread
 * strategies, frame and phase waiting modes, and CPU affinity masks. On open it reads the CPU
 * topology, and the hybrid flag chooses which strategy enums fill the MT and WT combo boxes. It
 * then loads the current GameOption into the controls and lays them out. The embedded affinity
 * mask panel follows this window's lifecycle and holds the masks being edited. Applying,
 * cancelling and auto setting copy the panel's masks back into GameOption.instance before handing
 * control to the parent option window. A per-frame fade scales and fades both canvas groups in or
 * out.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Window behaviour whose lifecycle overrides forward to the affinity mask panel, so the panel is
/// created, initialised, freed and destroyed together with the window.
/// </summary>
public class UIMultithreadingAdvancedSettingWindow : ManualBehaviour
{
	[SerializeField]
	public UIOptionWindow optionWindow;

	[SerializeField]
	public UIAffinityMaskBlocksPanel affinityMaskBlocksPanel;

	[SerializeField]
	public CanvasGroup windowGroup;

	[SerializeField]
	public CanvasGroup threadSettingGroup;

	[SerializeField]
	public UIComboBox MT;

	[SerializeField]
	public UIComboBox WT;

	[SerializeField]
	public UIComboBox PW;

	[SerializeField]
	public UIComboBox FW;

	[SerializeField]
	public RectTransform windowTrans;

	[SerializeField]
	public RectTransform MTTrans;

	[SerializeField]
	public RectTransform WTTrans;

	[SerializeField]
	public RectTransform FWTrans;

	[SerializeField]
	public RectTransform PWTrans;

	[SerializeField]
	public RectTransform MTMaskTrans;

	[SerializeField]
	public RectTransform WTMaskTrans;

	[SerializeField]
	public RectTransform MTComboBoxTrans;

	[SerializeField]
	public RectTransform WTComboBoxTrans;

	[SerializeField]
	public RectTransform PWComboBoxTrans;

	[SerializeField]
	public RectTransform FWComboBoxTrans;

	[SerializeField]
	public RectTransform MTInputTrans;

	[SerializeField]
	public RectTransform WTInputTrans;

	[SerializeField]
	public RectTransform WTSmallIndexTrans;

	[SerializeField]
	public RectTransform WTBigIndexTrans;

	[SerializeField]
	public RectTransform MTMaskPanelBtnTrans;

	[SerializeField]
	public RectTransform WTMaskPanelBtnTrans;

	[SerializeField]
	public Text MTDesc;

	[SerializeField]
	public Text WTDesc;

	[SerializeField]
	public Text FWDesc;

	[SerializeField]
	public Text PWDesc;

	[SerializeField]
	public Text MTSmallMaskText;

	[SerializeField]
	public Text MTBigMaskText;

	[SerializeField]
	public Text WTSmallMaskText;

	[SerializeField]
	public Text WTBigMaskText;

	[SerializeField]
	public UIButton closeButton;

	[SerializeField]
	public UIInputField MTMaskInput;

	[SerializeField]
	public UIInputField WTMaskInput;

	[SerializeField]
	public UIInputField WTBigIndexInput;

	[SerializeField]
	public UIInputField WTSmallIndexInput;

	[SerializeField]
	public UIButton MTMaskPanelBtn;

	[SerializeField]
	public UIButton WTMaskPanelBtn;

	[SerializeField]
	public UIButton autoSettingBtn;

	[SerializeField]
	public UIButton customSettingBtn;

	public Color warningColor;

	public Color normalColor;

	public Color errorColor;

	/// <summary>
	/// Fade direction read by FadeUpdate: positive fades in, negative fades out, zero leaves the
	/// groups as they are.
	/// </summary>
	public float direction;

	/// <summary>
	/// Fade progress from 0 (hidden) to 1 (shown), advanced each frame by FadeUpdate.
	/// </summary>
	public float fadeFactor;

	public float fadeTime;

	public int interval;

	/// <summary>
	/// Upper bound on any measured text width passed through GetTextPreferWidth.
	/// </summary>
	public int maxInputWidth;

	public CpuTopology cpuTopology;

	public int threadIndex;

	/// <summary>
	/// True when the mask panel is attached under the main thread mask rect, false when under the
	/// worker thread one.
	/// </summary>
	public bool currBlockIsMainThread;

	public string indexFormat;

	/// <summary>
	/// Enum values in declaration order; index i matches index i of the matching Items list, which
	/// StrategyDescUpdate relies on to map a combo box index back to a strategy.
	/// </summary>
	public Array mainThreadStrategyArray;

	public Array workerThreadStrategyArray;

	public Array mainThreadStrategyHybridArray;

	public Array workerThreadStrategyHybridArray;

	public string[] mainThreadStrategyItems;

	public string[] workerThreadStrategyItems;

	public string[] mainThreadStrategyHybridItems;

	public string[] workerThreadStrategyHybridItems;

	public string[] frameWaitingItems;

	public string[] phaseWaitingItems;

	public bool event_lock;

	/// <summary>
	/// Set from the CPU topology on open; picks the hybrid strategy enums and shows the small and
	/// big mask labels.
	/// </summary>
	public bool isHybrid;

	[HideInInspector]
	public int busyWaitRiskLevel;

	public bool comboBoxSubmitThisFrame;

	/// <summary>
	/// True while the mouse is over the window, either mask panel button or the panel's blocks
	/// zone; the checks short-circuit in that order.
	/// </summary>
	public bool mouseInPanel
	{
		get
		{
			if (!this.mouseInWindow && !this.mouseInMaskPanelBtn)
			{
				return this.affinityMaskBlocksPanel.inBlocksPanelZone;
			}
			return true;
		}
	}

	public bool mouseInWindow
	{
		get
		{
			return UIRoot.RectContainsMouse((RectTransform)base.trans);
		}
	}

	public bool mouseInMaskPanelBtn
	{
		get
		{
			if (!UIRoot.RectContainsMouse(this.MTMaskPanelBtnTrans))
			{
				return UIRoot.RectContainsMouse(this.WTMaskPanelBtnTrans);
			}
			return true;
		}
	}

	public override void _OnCreate()
	{
		this.affinityMaskBlocksPanel._Create();
	}

	public override void _OnDestroy()
	{
		this.affinityMaskBlocksPanel._Destroy();
	}

	public override bool _OnInit()
	{
		this.affinityMaskBlocksPanel._Init();
		return true;
	}

	public override void _OnFree()
	{
		this.affinityMaskBlocksPanel._Free();
	}

	public override void _OnOpen()
	{
		// Order matters here: topology and isHybrid must be set before the combo boxes are filled,
		// and the lists must exist before RefreshLayout reads their selected items.
		base.gameObject.SetActive(true);
		this.affinityMaskBlocksPanel.OnOpen();
		this.cpuTopology = CpuTopology.GetCurrentSystemCpuTopology();
		this.isHybrid = this.cpuTopology.isHybridArch;
		this.InitComboxBox();
		this.InitComboBoxParameters();
		this.TempOptionToUI(ref GameOption.instance);
		this.MTSmallMaskText.gameObject.SetActive(this.isHybrid);
		this.MTBigMaskText.gameObject.SetActive(this.isHybrid);
		this.WTSmallMaskText.gameObject.SetActive(this.isHybrid);
		this.WTBigMaskText.gameObject.SetActive(this.isHybrid);
		this.RefreshLayout(ref GameOption.instance);
		// Start both groups slightly shrunk and transparent; direction 1 lets FadeUpdate grow them
		// to full size over the next frames.
		this.windowGroup.transform.localScale = Vector3.one * 0.96f;
		this.windowGroup.alpha = 0f;
		this.threadSettingGroup.transform.localScale = Vector3.one * 0.96f;
		this.threadSettingGroup.alpha = 0f;
		direction = 1f;
		fadeFactor = 0f;
		fadeTime = 0f;
		// Pushes the panel's current masks into GameOption.instance and applies them as soon as
		// the window opens.
		OnSettingsChange();
	}

	public override void _OnClose()
	{
		base.gameObject.SetActive(false);
		this.affinityMaskBlocksPanel.OnClose();
	}

	public override void _OnUpdate()
	{
		this.FadeUpdate();
	}

	public override void _OnRegEvent()
	{
		this.optionWindow.cancelButton.onClick += OnCancelClick;
		this.autoSettingBtn.onClick += OnAutoSettingBtnClick;
		this.customSettingBtn.onClick += OnCustomSettingBtnClick;
		this.MTMaskPanelBtn.onClick += OnMTMaskPanelBtnClick;
		this.WTMaskPanelBtn.onClick += OnWTMaskPanelBtnClick;
		this.WTMaskInput.onEndEdit += OnWorkerThreadMaskInputSubmit;
		this.MTMaskInput.onEndEdit += OnMainThreadMaskInputSubmit;
		// Both worker index inputs share one handler, so a submit on either rewrites both with the
		// same clamped value.
		this.WTSmallIndexInput.onEndEdit += OnWorkerThreadIndexInputSubmit;
		this.WTBigIndexInput.onEndEdit += OnWorkerThreadIndexInputSubmit;
		this.MT.onValueChanged += OnMTComboxItemChange;
		this.WT.onValueChanged += OnWTComboxItemChange;
		this.FW.onValueChanged += OnFWComboxItemChange;
		this.PW.onValueChanged += OnPWComboxItemChange;
		this.affinityMaskBlocksPanel._RegEvent();
	}

	public override void _OnUnregEvent()
	{
		this.optionWindow.cancelButton.onClick -= OnCancelClick;
		this.autoSettingBtn.onClick -= OnAutoSettingBtnClick;
		this.customSettingBtn.onClick -= OnCustomSettingBtnClick;
		this.MTMaskPanelBtn.onClick -= OnMTMaskPanelBtnClick;
		this.WTMaskPanelBtn.onClick -= OnWTMaskPanelBtnClick;
		this.WTMaskInput.onEndEdit -= OnWorkerThreadMaskInputSubmit;
		this.MTMaskInput.onEndEdit -= OnMainThreadMaskInputSubmit;
		this.WTSmallIndexInput.onEndEdit -= OnWorkerThreadIndexInputSubmit;
		this.WTBigIndexInput.onEndEdit -= OnWorkerThreadIndexInputSubmit;
		this.MT.onValueChanged -= OnMTComboxItemChange;
		this.WT.onValueChanged -= OnWTComboxItemChange;
		this.FW.onValueChanged -= OnFWComboxItemChange;
		this.PW.onValueChanged -= OnPWComboxItemChange;
		this.affinityMaskBlocksPanel._UnregEvent();
	}

	public void OnSettingsChange()
	{
		// Masks are copied from the panel before UIFree and before the parent applies, so the
		// apply sees the edited masks.
		GameOption.instance.MT_BlockAffinityMask = this.affinityMaskBlocksPanel.MThreadMask;
		GameOption.instance.WT_BlockAffinityMask = this.affinityMaskBlocksPanel.WThreadMask;
		this.affinityMaskBlocksPanel.UIFree();
		this.optionWindow.OnApplyClick(0);
	}

	public void OnCancelClick(int obj)
	{
		GameOption.instance.MT_BlockAffinityMask = this.affinityMaskBlocksPanel.MThreadMask;
		GameOption.instance.WT_BlockAffinityMask = this.affinityMaskBlocksPanel.WThreadMask;
		this.affinityMaskBlocksPanel.UIFree();
		// Clears the built item lists; TempOptionToUI rebuilds the lists and enum arrays on the
		// next open.
		this.mainThreadStrategyArray = null;
		this.workerThreadStrategyArray = null;
		this.mainThreadStrategyItems = null;
		this.workerThreadStrategyItems = null;
		this.frameWaitingItems = null;
		this.phaseWaitingItems = null;
		this.optionWindow.OnCancelClick(0);
	}

	public void OnAutoSettingBtnClick(int obj)
	{
		GameOption instance = GameOption.instance;
		// AutoSetAffinityMask fills in the masks. TempOptionToUI passes the MT mask on to the
		// panel, and OnSettingsChange then writes the panel's masks back to GameOption.instance
		// and applies them.
		instance.AutoSetAffinityMask();
		this.TempOptionToUI(ref instance);
		this.RefreshLayout(ref instance);
		this.OnSettingsChange();
	}

	public void OnCustomSettingBtnClick(int obj)
	{
		// Rebuilds the lists from the current options, then re-inits and reopens the mask panel so
		// it shows those masks.
		this.TempOptionToUI(ref GameOption.instance);
		this.affinityMaskBlocksPanel.UIInit();
		this.affinityMaskBlocksPanel.OnOpen();
		this.RefreshLayout(ref GameOption.instance);
	}

	public void OnMTMaskPanelBtnClick(int obj)
	{
		this.currBlockIsMainThread = true;
		// Attaches the mask panel under the main thread mask rect before it is re-initialised, so
		// it lays out inside that rect.
		this.SetAffinityMaskBlockTrans(isMainThread: true);
		this.affinityMaskBlocksPanel.UIInit();
		this.affinityMaskBlocksPanel.OnOpen();
	}

	public void OnWTMaskPanelBtnClick(int obj)
	{
		this.currBlockIsMainThread = false;
		// Same as the main thread button, but attaches the panel under the worker thread mask
		// rect.
		this.SetAffinityMaskBlockTrans(isMainThread: false);
		this.affinityMaskBlocksPanel.UIInit();
		this.affinityMaskBlocksPanel.OnOpen();
	}

	public void OnWorkerThreadIndexInputSubmit(string input)
	{
		if (input != null)
		{
			// Clamps to 1 through the logical processor count: with 8 processors "0" becomes 1 and
			// "12" becomes 8.
			int index = input.ToInt();
			if (index < 1)
			{
				index = 1;
			}
			if (index > UnityEngine.SystemInfo.processorCount)
			{
				index = UnityEngine.SystemInfo.processorCount;
			}
			this.WTSmallIndexInput.userInputText = index.ToString();
			this.WTBigIndexInput.userInputText = index.ToString();
		}
	}

	public void OnMainThreadMaskInputSubmit(string input)
	{
	}

	public void OnWorkerThreadMaskInputSubmit(string input)
	{
	}

	public void OnMTComboxItemChange()
	{
		// MT and WT changes can change text length, so the layout is refreshed too; FW and PW
		// changes only update descriptions.
		this.StrategyDescUpdate(ref GameOption.instance);
		this.RefreshLayout(ref GameOption.instance);
	}

	public void OnWTComboxItemChange()
	{
		this.StrategyDescUpdate(ref GameOption.instance);
		this.RefreshLayout(ref GameOption.instance);
	}

	public void OnFWComboxItemChange()
	{
		this.StrategyDescUpdate(ref GameOption.instance);
	}

	public void OnPWComboxItemChange()
	{
		this.StrategyDescUpdate(ref GameOption.instance);
	}

	public void OnComboBoxSubmit(string val)
	{
		this.InputUpdate();
	}

	/// <summary>
	/// Retranslates every combo box list from the enum arrays stored by TempOptionToUI; combo box
	/// widths are not measured again here.
	/// </summary>
	public void OnLanguageChanged()
	{
		this.mainThreadStrategyItems = new string[this.mainThreadStrategyArray.Length];
		this.workerThreadStrategyItems = new string[this.workerThreadStrategyArray.Length];
		this.mainThreadStrategyHybridItems = new string[this.mainThreadStrategyHybridArray.Length];
		this.workerThreadStrategyHybridItems = new string[this.workerThreadStrategyHybridArray.Length];
		this.frameWaitingItems = new string[3] { "FW-NONE".Translate(), "FW-AUTO".Translate(), "FW-ON".Translate() };
		this.phaseWaitingItems = new string[3] { "PW-NONE".Translate(), "PW-AUTO".Translate(), "PW-ON".Translate() };
		for (int i = 0; i < this.mainThreadStrategyArray.Length; i++)
		{
			// Item keys are the prefix plus the enum member name, then translated, so each enum
			// member needs a matching localisation key.
			this.mainThreadStrategyItems[i] = "MT-" + ((MThreadStrategy)this.mainThreadStrategyArray.GetValue(i)).ToString();
			this.mainThreadStrategyItems[i] = this.mainThreadStrategyItems[i].Translate();
		}
		for (int j = 0; j < this.workerThreadStrategyArray.Length; j++)
		{
			this.workerThreadStrategyItems[j] = "WT-" + ((WThreadStrategy)this.workerThreadStrategyArray.GetValue(j)).ToString();
			this.workerThreadStrategyItems[j] = this.workerThreadStrategyItems[j].Translate();
		}
		for (int k = 0; k < this.mainThreadStrategyHybridArray.Length; k++)
		{
			this.mainThreadStrategyHybridItems[k] = "MT-" + ((MThreadStrategyHybrid)this.mainThreadStrategyHybridArray.GetValue(k)).ToString();
			this.mainThreadStrategyHybridItems[k] = this.mainThreadStrategyHybridItems[k].Translate();
		}
		for (int l = 0; l < this.workerThreadStrategyHybridArray.Length; l++)
		{
			this.workerThreadStrategyHybridItems[l] = "WT-" + ((WThreadStrategyHybrid)this.workerThreadStrategyHybridArray.GetValue(l)).ToString();
			this.workerThreadStrategyHybridItems[l] = this.workerThreadStrategyHybridItems[l].Translate();
		}
		this.MT.Items = this.isHybrid ? this.mainThreadStrategyHybridItems : this.mainThreadStrategyItems;
		this.WT.Items = this.isHybrid ? this.workerThreadStrategyHybridItems : this.workerThreadStrategyItems;
		this.FW.Items = this.frameWaitingItems;
		this.PW.Items = this.phaseWaitingItems;
	}

	public void ToggleBitMask(int bit)
	{
	}

	public void StrategyDescUpdate(ref GameOption option)
	{
		string[] items = this.MT.Items;
		int itemIndex = this.MT.itemIndex;
		// The same itemIndex indexes both the display list and the enum array. That only holds
		// while both come from one enum, chosen by the same isHybrid test.
		string mainThreadItem = items[itemIndex];
		object mainThreadStrategy = (this.isHybrid ? this.mainThreadStrategyHybridArray : this.mainThreadStrategyArray).GetValue(itemIndex);
		itemIndex = this.WT.itemIndex;
		string workerThreadItem = this.WT.Items[itemIndex];
		object workerThreadStrategy = (this.isHybrid ? this.workerThreadStrategyHybridArray : this.workerThreadStrategyArray).GetValue(itemIndex);
		itemIndex = this.PW.itemIndex;
		string phaseWaitingItem = this.PW.Items[itemIndex];
		itemIndex = this.FW.itemIndex;
		string frameWaitingItem = this.FW.Items[itemIndex];
		// Concatenating the boxed enum gives its member name, so the description key is the prefix
		// followed by that name.
		this.MTDesc.text = (mainThreadItem + ":" + ("MTS-SD-Desc" + mainThreadStrategy).Translate() + "\n");
		this.WTDesc.text = (workerThreadItem + ":" + ("WTS-SD-Desc" + workerThreadStrategy).Translate() + "\n");
		// Phase and frame waiting keys use the numeric index: PW index 1 gives the key "PW-Desc1".
		this.PWDesc.text = (phaseWaitingItem + ":" + ("PW-Desc" + this.PW.itemIndex).Translate());
		this.FWDesc.text = (frameWaitingItem + ":" + ("FW-Desc" + this.FW.itemIndex).Translate());
	}

	public void RefreshLayout(ref GameOption option)
	{
		// Descriptions first, then input widths, then the mask panel re-init; every control change
		// and open ends here.
		this.StrategyDescUpdate(ref option);
		this.InputUpdate();
		this.affinityMaskBlocksPanel.UIInit();
	}

	public void FadeUpdate()
	{
		// Alpha runs at twice the fade progress, so the groups are fully opaque by fadeFactor 0.5
		// while the scale is still animating.
		float alphaScale = 2f;
		if (direction > 0f)
		{
			if (fadeFactor < 1f)
			{
				// Fading in takes about a third of a second at 3 per second. fadeFactor can pass 1
				// by one frame's step before the next frame clamps it.
				fadeFactor += 3f * Time.deltaTime;
			}
			else
			{
				fadeFactor = 1f;
			}
			// Scale is 0.96 plus Elastic times 0.04. At fadeFactor 1 Elastic returns 1, so the
			// scale ends at exactly 1.
			windowGroup.transform.localScale = Vector3.one * (0.96f + Elastic(fadeFactor, 1.15f, 0.8f) * (1f - 0.96f));
			windowGroup.alpha = fadeFactor * alphaScale;
			threadSettingGroup.transform.localScale = Vector3.one * (0.96f + Elastic(fadeFactor, 1.15f, 0.8f) * (1f - 0.96f));
			threadSettingGroup.alpha = fadeFactor * alphaScale;
		}
		else if (direction < 0f)
		{
			if (fadeFactor > 0f)
			{
				// Fading out runs at 7 per second, more than twice as fast as fading in.
				fadeFactor -= 7f * Time.deltaTime;
			}
			else
			{
				fadeFactor = 0f;
			}
			windowGroup.transform.localScale = Vector3.one * (0.96f + Elastic(fadeFactor, 1.15f, 0.8f) * (1f - 0.96f));
			windowGroup.alpha = fadeFactor * alphaScale;
			threadSettingGroup.transform.localScale = Vector3.one * (0.96f + Elastic(fadeFactor, 1.15f, 0.8f) * (1f - 0.96f));
			threadSettingGroup.alpha = fadeFactor * alphaScale;
		}
	}

	public void InputUpdate()
	{
		// Width is measured for the text plus one extra "W", so the field keeps room for one more
		// wide glyph, and is capped at maxInputWidth.
		this.WTSmallIndexTrans.sizeDelta = new Vector2(GetTextPreferWidth(this.WTSmallIndexInput.userInputText + "W", this.WTSmallIndexInput.textComponent, this.maxInputWidth), this.WTSmallIndexTrans.sizeDelta.y);
		this.WTBigIndexTrans.sizeDelta = new Vector2(GetTextPreferWidth(this.WTBigIndexInput.userInputText + "W", this.WTBigIndexInput.textComponent, this.maxInputWidth), this.WTBigIndexTrans.sizeDelta.y);
	}

	public void TempOptionToUI(ref GameOption option)
	{
		base.enabled = true;
		// Enum arrays are stored so that StrategyDescUpdate and OnLanguageChanged can map combo
		// indices back to strategy values.
		Array mainThreadStrategies = Enum.GetValues(typeof(MThreadStrategy));
		this.mainThreadStrategyArray = mainThreadStrategies;
		Array workerThreadStrategies = Enum.GetValues(typeof(WThreadStrategy));
		this.workerThreadStrategyArray = workerThreadStrategies;
		Array mainThreadHybridStrategies = Enum.GetValues(typeof(MThreadStrategyHybrid));
		this.mainThreadStrategyHybridArray = mainThreadHybridStrategies;
		Array workerThreadHybridStrategies = Enum.GetValues(typeof(WThreadStrategyHybrid));
		this.workerThreadStrategyHybridArray = workerThreadHybridStrategies;
		this.mainThreadStrategyItems = new string[mainThreadStrategies.Length];
		this.workerThreadStrategyItems = new string[workerThreadStrategies.Length];
		this.mainThreadStrategyHybridItems = new string[mainThreadHybridStrategies.Length];
		this.workerThreadStrategyHybridItems = new string[workerThreadHybridStrategies.Length];
		this.frameWaitingItems = new string[3] { "FW-NONE".Translate(), "FW-AUTO".Translate(), "FW-ON".Translate() };
		this.phaseWaitingItems = new string[3] { "PW-NONE".Translate(), "PW-AUTO".Translate(), "PW-ON".Translate() };
		for (int i = 0; i < mainThreadStrategies.Length; i++)
		{
			this.mainThreadStrategyItems[i] = "MT-" + ((MThreadStrategy)mainThreadStrategies.GetValue(i)).ToString();
			this.mainThreadStrategyItems[i] = this.mainThreadStrategyItems[i].Translate();
		}
		for (int j = 0; j < workerThreadStrategies.Length; j++)
		{
			this.workerThreadStrategyItems[j] = "WT-" + ((WThreadStrategy)workerThreadStrategies.GetValue(j)).ToString();
			this.workerThreadStrategyItems[j] = this.workerThreadStrategyItems[j].Translate();
		}
		for (int k = 0; k < mainThreadHybridStrategies.Length; k++)
		{
			this.mainThreadStrategyHybridItems[k] = "MT-" + ((MThreadStrategyHybrid)mainThreadHybridStrategies.GetValue(k)).ToString();
			this.mainThreadStrategyHybridItems[k] = this.mainThreadStrategyHybridItems[k].Translate();
		}
		for (int l = 0; l < workerThreadHybridStrategies.Length; l++)
		{
			this.workerThreadStrategyHybridItems[l] = "WT-" + ((WThreadStrategyHybrid)workerThreadHybridStrategies.GetValue(l)).ToString();
			this.workerThreadStrategyHybridItems[l] = this.workerThreadStrategyHybridItems[l].Translate();
		}
		this.MT.Items = (this.isHybrid ? this.mainThreadStrategyHybridItems : this.mainThreadStrategyItems);
		this.WT.Items = (this.isHybrid ? this.workerThreadStrategyHybridItems : this.workerThreadStrategyItems);
		this.FW.Items = this.frameWaitingItems;
		this.PW.Items = this.phaseWaitingItems;
		this.cpuTopology = CpuTopology.GetCurrentSystemCpuTopology();
		// Only the main thread mask from the option is handed to the panel here.
		this.affinityMaskBlocksPanel.UpdateCentralizedMask(option.MT_BlockAffinityMask);
	}

	public void InitComboxBox()
	{
		// The MT init flag guards all four boxes, so lists and widths are built once and reflect
		// the CPU type and language seen then.
		if (this.MT.init)
		{
			return;
		}
		RectTransform comboBoxTrans = null;
		float width = 0f;
		Array mainThreadStrategies = Enum.GetValues(typeof(MThreadStrategy));
		Array workerThreadStrategies = Enum.GetValues(typeof(WThreadStrategy));
		Array mainThreadHybridStrategies = Enum.GetValues(typeof(MThreadStrategyHybrid));
		Array workerThreadHybridStrategies = Enum.GetValues(typeof(WThreadStrategyHybrid));
		this.mainThreadStrategyItems = new string[mainThreadStrategies.Length];
		this.workerThreadStrategyItems = new string[workerThreadStrategies.Length];
		this.mainThreadStrategyHybridItems = new string[mainThreadHybridStrategies.Length];
		this.workerThreadStrategyHybridItems = new string[workerThreadHybridStrategies.Length];
		this.frameWaitingItems = new string[3] { "FW-NONE".Translate(), "FW-AUTO".Translate(), "FW-ON".Translate() };
		this.phaseWaitingItems = new string[3] { "PW-NONE".Translate(), "PW-AUTO".Translate(), "PW-ON".Translate() };
		for (int i = 0; i < mainThreadStrategies.Length; i++)
		{
			this.mainThreadStrategyItems[i] = "MT-" + ((MThreadStrategy)mainThreadStrategies.GetValue(i)).ToString();
			this.mainThreadStrategyItems[i] = this.mainThreadStrategyItems[i].Translate();
		}
		for (int j = 0; j < workerThreadStrategies.Length; j++)
		{
			this.workerThreadStrategyItems[j] = "WT-" + ((WThreadStrategy)workerThreadStrategies.GetValue(j)).ToString();
			this.workerThreadStrategyItems[j] = this.workerThreadStrategyItems[j].Translate();
		}
		for (int k = 0; k < mainThreadHybridStrategies.Length; k++)
		{
			this.mainThreadStrategyHybridItems[k] = "MT-" + ((MThreadStrategyHybrid)mainThreadHybridStrategies.GetValue(k)).ToString();
			this.mainThreadStrategyHybridItems[k] = this.mainThreadStrategyHybridItems[k].Translate();
		}
		for (int l = 0; l < workerThreadHybridStrategies.Length; l++)
		{
			this.workerThreadStrategyHybridItems[l] = "WT-" + ((WThreadStrategyHybrid)workerThreadHybridStrategies.GetValue(l)).ToString();
			this.workerThreadStrategyHybridItems[l] = this.workerThreadStrategyHybridItems[l].Translate();
		}
		// One pass per combo box, 0 to 3 for MT, WT, FW and PW: assign its list, then widen its
		// rect to fit the longest item.
		for (int m = 0; m < 4; m++)
		{
			switch (m)
			{
			case 0:
				this.MT.Items = (this.isHybrid ? this.mainThreadStrategyHybridItems : this.mainThreadStrategyItems);
				comboBoxTrans = this.MTComboBoxTrans;
				break;
			case 1:
				this.WT.Items = (this.isHybrid ? this.workerThreadStrategyHybridItems : this.workerThreadStrategyItems);
				comboBoxTrans = this.WTComboBoxTrans;
				break;
			case 2:
				this.FW.Items = this.frameWaitingItems;
				comboBoxTrans = this.FWComboBoxTrans;
				break;
			case 3:
				this.PW.Items = this.phaseWaitingItems;
				comboBoxTrans = this.PWComboBoxTrans;
				break;
			}
			string[] items = null;
			if (m == 1)
			{
				items = ((!this.isHybrid) ? this.workerThreadStrategyItems : this.workerThreadStrategyHybridItems);
			}
			if (m == 0)
			{
				items = ((!this.isHybrid) ? this.mainThreadStrategyItems : this.mainThreadStrategyHybridItems);
			}
			if (m == 2)
			{
				items = this.frameWaitingItems;
			}
			if (m == 3)
			{
				items = this.phaseWaitingItems;
			}
			for (int n = 0; n < items.Length; n++)
			{
				// Every box is measured with MT's text component. An item that measures 150 needs
				// 190 with the 40 padding, so the width is at most maxInputWidth plus 40.
				width = this.GetTextPreferWidth(items[n], this.MT.textComponent, this.maxInputWidth) + 40f;
				// Boxes only ever grow here; a rect already wider than every item keeps its size.
				if (comboBoxTrans.sizeDelta.x < width)
				{
					comboBoxTrans.sizeDelta = new Vector2(width, comboBoxTrans.sizeDelta.y);
				}
			}
		}
		this.MT.init = true;
		this.WT.init = true;
		this.FW.init = true;
		this.PW.init = true;
	}

	public void InitComboBoxParameters()
	{
		this.warningColor = new Color(0.7254902f, 0.7764706f, 0.7921569f, 1f);
		this.normalColor = new Color(1f, 1f, 1f, 1f);
		this.errorColor = new Color(0.5529412f, 0.2f, 0.1686275f, 1f);
		this.windowTrans.pivot = new Vector2(0.5f, 0.5f);
		this.MTDesc.color = this.normalColor;
		this.WTDesc.color = this.normalColor;
		this.PWDesc.color = this.normalColor;
		this.FWDesc.color = this.normalColor;
		// Format string is taken through the localisation lookup rather than hard coded.
		this.indexFormat = "D2".Translate();
	}

	/// <summary>
	/// Easing curve for the fade. Below peakPosition it is a sine with growing frequency and
	/// amplitude: with t 0.4, peak 0.8 and height 1.15, toPeak is 0.5 and the result is about 0.41.
	/// Past the peak it is a parabola that equals 1 minus peakHeight squared at t = peakPosition
	/// and rises to 1 at t = 1.
	/// </summary>
	public float Elastic(float t, float peakHeight = 1.1f, float peakPosition = 0.8f)
	{
		if (t < peakPosition)
		{
			float toPeak = Mathf.Abs(t / peakPosition);
			return Mathf.Sin(toPeak * (float)Math.PI * (0.2f + 2.5f * toPeak * toPeak * toPeak)) * peakHeight * toPeak;
		}
		float afterPeak = (t - peakPosition) / (1f - peakPosition);
		return (float)Math.Pow(peakHeight, 2.0) * (afterPeak * afterPeak - 1f) + 1f;
	}

	public void SetAffinityMaskBlockTrans(bool isMainThread)
	{
		if (isMainThread)
		{
			this.currBlockIsMainThread = true;
			// Zero to one anchors, with sizeDelta set to zero below, make the panel fill whichever
			// mask rect it is attached to.
			this.affinityMaskBlocksPanel.trans.SetParent(this.MTMaskTrans);
			this.affinityMaskBlocksPanel.trans.anchorMin = Vector2.zero;
			this.affinityMaskBlocksPanel.trans.anchorMax = Vector2.one;
		}
		else
		{
			this.affinityMaskBlocksPanel.trans.SetParent(this.WTMaskTrans);
			this.affinityMaskBlocksPanel.trans.anchorMin = Vector2.zero;
			this.affinityMaskBlocksPanel.trans.anchorMax = Vector2.one;
		}
		this.affinityMaskBlocksPanel.trans.sizeDelta = Vector3.zero;
	}

	private float GetTextPreferWidth(string text, Text textComponent, int maxWidth)
	{
		// Preferred width from the layout text generator, divided by pixelsPerUnit to give layout
		// units, then capped at maxWidth.
		float width = textComponent.cachedTextGeneratorForLayout.GetPreferredWidth(text, textComponent.GetGenerationSettings(Vector2.zero)) / textComponent.pixelsPerUnit;
		return Mathf.Min(width, maxWidth);
	}
}
