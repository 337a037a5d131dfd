using System;
using UnityEngine;
using UnityEngine.UI;

// The option window and its multithreading advanced settings window as the scene holds them: the settings window
// 1000 by 600 at the screen centre (its bottom-left at 460 240), a row for each of the main-thread, worker-thread,
// frame-waiting and phase-waiting strategies with its combo box and description, the mask inputs, the worker-thread
// index inputs, the mask-panel buttons and the affinity-mask blocks panel that opens under a row.
public partial class Scene
{
	public UIOptionWindow optionWindow;

	public UIMultithreadingAdvancedSettingWindow multithreadingWindow;

	public void BuildMultithreadingSettings()
	{
		optionWindow = Child<UIOptionWindow>(uiGame.transform, "Option Window");
		RectTransform o = (RectTransform)optionWindow.transform;
		Stretch(o);
		optionWindow.applyButton = Button<UIButton>(Part<Image>(o, "Apply", 1500f, 100f, 160f, 40f));
		optionWindow.cancelButton = Button<UIButton>(Part<Image>(o, "Cancel", 1700f, 100f, 160f, 40f));

		// The advanced window and the option window hold each other; both links are set here,
		// before either can be opened.
		UIMultithreadingAdvancedSettingWindow w = multithreadingWindow = Child<UIMultithreadingAdvancedSettingWindow>(uiGame.transform, "Multithreading Advanced Setting Window");
		Transform t = w.transform;
		w.windowTrans = (RectTransform)t;
		// A new RectTransform is anchored and pivoted at its parent's centre, so this 1000 by 600
		// window sits centred in the full-screen game UI.
		w.windowTrans.sizeDelta = new Vector2(1000f, 600f);
		w.optionWindow = optionWindow;
		optionWindow.multithreadingAdvancedSettingWindow = w;
		w.windowGroup = Part<Image>(t, "Background", 0f, 0f, 1000f, 600f).gameObject.AddComponent<CanvasGroup>();
		w.threadSettingGroup = Part<Text>(t, "Thread Setting Title", 20f, 550f, 960f, 40f).gameObject.AddComponent<CanvasGroup>();
		w.maxInputWidth = 300;

		// rows 120 pixels apart, each with its combo box at 30 5 (200 by 30) and its description at 440 5
		w.MTTrans = Part<RectTransform>(t, "Main Thread", 20f, 480f, 960f, 40f);
		w.WTTrans = Part<RectTransform>(t, "Worker Threads", 20f, 360f, 960f, 40f);
		w.FWTrans = Part<RectTransform>(t, "Frame Waiting", 20f, 240f, 960f, 40f);
		w.PWTrans = Part<RectTransform>(t, "Phase Waiting", 20f, 120f, 960f, 40f);
		// Each combo box is named "Combo Box", so the state print names it by its parent, the row.
		w.MT = WidgetComboBox(w.MTTrans, "Combo Box", 10f, 5f, 200f, 30f);
		w.WT = WidgetComboBox(w.WTTrans, "Combo Box", 10f, 5f, 200f, 30f);
		w.FW = WidgetComboBox(w.FWTrans, "Combo Box", 10f, 5f, 200f, 30f);
		w.PW = WidgetComboBox(w.PWTrans, "Combo Box", 10f, 5f, 200f, 30f);
		w.MTComboBoxTrans = w.MT.rectTrans;
		w.WTComboBoxTrans = w.WT.rectTrans;
		w.FWComboBoxTrans = w.FW.rectTrans;
		w.PWComboBoxTrans = w.PW.rectTrans;
		w.MTDesc = Part<Text>(w.MTTrans, "Description", 420f, 5f, 380f, 30f);
		w.WTDesc = Part<Text>(w.WTTrans, "Description", 420f, 5f, 380f, 30f);
		w.FWDesc = Part<Text>(w.FWTrans, "Description", 420f, 5f, 380f, 30f);
		w.PWDesc = Part<Text>(w.PWTrans, "Description", 420f, 5f, 380f, 30f);

		// mask inputs and mask-panel buttons; the blocks panel opens in the area under the row
		w.MTMaskInput = Field<UIInputField>(Part<Image>(w.MTTrans, "Mask Input", 220f, 5f, 90f, 30f), f => WidgetLabel(f, ""));
		w.WTMaskInput = Field<UIInputField>(Part<Image>(w.WTTrans, "Mask Input", 220f, 5f, 90f, 30f), f => WidgetLabel(f, ""));
		w.MTInputTrans = (RectTransform)w.MTMaskInput.transform;
		w.WTInputTrans = (RectTransform)w.WTMaskInput.transform;
		w.MTMaskPanelBtn = Button<UIButton>(Part<Image>(w.MTTrans, "Mask Panel Button", 320f, 5f, 90f, 30f));
		w.WTMaskPanelBtn = Button<UIButton>(Part<Image>(w.WTTrans, "Mask Panel Button", 320f, 5f, 90f, 30f));
		w.MTMaskPanelBtnTrans = (RectTransform)w.MTMaskPanelBtn.transform;
		w.WTMaskPanelBtnTrans = (RectTransform)w.WTMaskPanelBtn.transform;
		w.MTMaskTrans = Part<RectTransform>(w.MTTrans, "Mask Area", 220f, -40f, 580f, 40f);
		// Both mask areas lie 40 pixels under their row, from the mask input's left edge at 220 to
		// the description's right edge at 800.
		w.WTMaskTrans = Part<RectTransform>(w.WTTrans, "Mask Area", 220f, -40f, 580f, 40f);
		// Left to right in the 960-wide row: combo box 10 to 210, mask input 220 to 310, mask
		// button 320 to 410, description 420 to 800, small mask 810 to 880, big mask 885 to 955.
		w.MTSmallMaskText = Part<Text>(w.MTTrans, "Small Mask", 810f, 5f, 70f, 30f);
		w.MTBigMaskText = Part<Text>(w.MTTrans, "Big Mask", 885f, 5f, 70f, 30f);
		w.WTSmallMaskText = Part<Text>(w.WTTrans, "Small Mask", 810f, 5f, 70f, 30f);
		w.WTBigMaskText = Part<Text>(w.WTTrans, "Big Mask", 885f, 5f, 70f, 30f);

		// worker-thread index inputs under the row, right of the mask area: small from screen 1290 560, big from 1360 560
		w.WTSmallIndexInput = Field<UIInputField>(Part<Image>(w.WTTrans, "Small Index", 810f, -40f, 60f, 30f), f => WidgetLabel(f, ""));
		w.WTBigIndexInput = Field<UIInputField>(Part<Image>(w.WTTrans, "Big Index", 880f, -40f, 60f, 30f), f => WidgetLabel(f, ""));
		w.WTSmallIndexTrans = (RectTransform)w.WTSmallIndexInput.transform;
		w.WTBigIndexTrans = (RectTransform)w.WTBigIndexInput.transform;

		// The blocks panel fills the main-thread mask area. The state print names the object two
		// parents up, so here it reports "Main Thread".
		w.affinityMaskBlocksPanel = Part<Image>(w.MTMaskTrans, "Affinity Mask Blocks Panel", 0f, 0f, 580f, 40f).gameObject.AddComponent<UIAffinityMaskBlocksPanel>();

		// auto setting at screen 960 268, custom setting at 1140 268, close at 1320 268
		w.autoSettingBtn = Button<UIButton>(Part<Image>(t, "Auto Setting", 420f, 10f, 160f, 36f));
		w.customSettingBtn = Button<UIButton>(Part<Image>(t, "Custom Setting", 600f, 10f, 160f, 36f));
		w.closeButton = Button<UIButton>(Part<Image>(t, "Close", 780f, 10f, 160f, 36f));
		// Both windows stay hidden once built, and only the multithreading line opens them.
		optionWindow.gameObject.SetActive(false);
		w.gameObject.SetActive(false);

		// the game opens the advanced settings from its option window
		commands["multithreading"] = (s, words) =>
		{
			// The option window opens first, as the advanced window is reached from it.
			s.optionWindow._Open();
			s.multithreadingWindow._Open();
		};
		commands["multithreading-state"] = (s, words) => s.PrintMultithreadingSettings();
	}

	public void PrintMultithreadingSettings()
	{
		UIMultithreadingAdvancedSettingWindow w = multithreadingWindow;
		Console.WriteLine("window " + (w.active ? "open" : "closed") + ", " + CpuTopology.GetCurrentSystemCpuTopology().processorCount + " processors");
		foreach (UIComboBox combo in new[] { w.MT, w.WT, w.FW, w.PW })
		{
			Console.WriteLine(combo.transform.parent.name + ": [" + string.Join(", ", combo.Items) + "], chosen " + combo.itemIndex + ", width " + combo.rectTrans.sizeDelta.x);
		}
		Console.WriteLine(w.MTDesc.text + w.WTDesc.text + w.FWDesc.text + "\n" + w.PWDesc.text);
		Console.WriteLine("worker-thread index: " + w.WTSmallIndexInput.userInputText + " / " + w.WTBigIndexInput.userInputText);
		Console.WriteLine("blocks panel: " + (w.affinityMaskBlocksPanel.gameObject.activeInHierarchy ? "open under " + w.affinityMaskBlocksPanel.trans.parent.parent.name : "closed"));
		// Option masks and applied masks print side by side, so a change not yet applied shows as
		// a difference.
		Console.WriteLine("options: MT " + Mask(GameOption.instance.MT_BlockAffinityMask) + " WT " + Mask(GameOption.instance.WT_BlockAffinityMask) + "; applied: MT " + Mask(GameOption.applied.MT_BlockAffinityMask) + " WT " + Mask(GameOption.applied.WT_BlockAffinityMask));
	}

	static string Mask(ulong mask)
	{
		// Upper-case hex without padding: 255 gives 0xFF and 0 gives 0x0.
		return "0x" + mask.ToString("X");
	}
}
