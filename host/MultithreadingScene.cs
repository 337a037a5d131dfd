using System;
using UnityEngine;
using UnityEngine.UI;

// The option window and its multithreading advanced settings window (J9) as the scene holds them: the settings window
// 1000 by 600 at the screen centre (its bottom-left at 460 240), a row for each of the main-thread, worker-thread,
// frame-waiting and phase-waiting strategies with its combo box and description, the mask inputs, the worker-thread
// index inputs, the mask-panel buttons and the affinity-mask blocks panel that opens under a row.
public partial class Scene
{
	public UIOptionWindow optionWindow;

	public UIMultithreadingAdvancedSettingWindow multithreadingWindow;

	static RectTransform WidgetRect(Transform parent, string name, float x, float y, float w, float h)
	{
		return WidgetBox<RectTransform>(parent, name, x, y, w, h);
	}

	static UIInputField WidgetInput(Transform parent, string name, float x, float y, float w, float h)
	{
		Image image = WidgetBox<Image>(parent, name, x, y, w, h);
		InputField field = image.gameObject.AddComponent<InputField>();
		field.textComponent = WidgetLabel(image, "");
		return image.gameObject.AddComponent<UIInputField>();
	}

	public void BuildMultithreadingSettings()
	{
		optionWindow = Child<UIOptionWindow>(uiGame.transform, "Option Window");
		RectTransform o = (RectTransform)optionWindow.transform;
		Stretch(o);
		optionWindow.applyButton = WidgetButton(o, "Apply", 1500f, 100f, 160f, 40f);
		optionWindow.cancelButton = WidgetButton(o, "Cancel", 1700f, 100f, 160f, 40f);

		UIMultithreadingAdvancedSettingWindow w = multithreadingWindow = Child<UIMultithreadingAdvancedSettingWindow>(uiGame.transform, "Multithreading Advanced Setting Window");
		Transform t = w.transform;
		w.windowTrans = (RectTransform)t;
		w.windowTrans.sizeDelta = new Vector2(1000f, 600f);
		w.optionWindow = optionWindow;
		optionWindow.multithreadingAdvancedSettingWindow = w;
		w.windowGroup = WidgetBox<Image>(t, "Background", 0f, 0f, 1000f, 600f).gameObject.AddComponent<CanvasGroup>();
		w.threadSettingGroup = WidgetBox<Text>(t, "Thread Setting Title", 20f, 550f, 960f, 40f).gameObject.AddComponent<CanvasGroup>();
		w.maxInputWidth = 300;

		// rows 120 pixels apart, each with its combo box at 30 5 (200 by 30) and its description at 440 5
		w.MTTrans = WidgetRect(t, "Main Thread", 20f, 480f, 960f, 40f);
		w.WTTrans = WidgetRect(t, "Worker Threads", 20f, 360f, 960f, 40f);
		w.FWTrans = WidgetRect(t, "Frame Waiting", 20f, 240f, 960f, 40f);
		w.PWTrans = WidgetRect(t, "Phase Waiting", 20f, 120f, 960f, 40f);
		w.MT = WidgetComboBox(w.MTTrans, "Combo Box", 10f, 5f, 200f, 30f);
		w.WT = WidgetComboBox(w.WTTrans, "Combo Box", 10f, 5f, 200f, 30f);
		w.FW = WidgetComboBox(w.FWTrans, "Combo Box", 10f, 5f, 200f, 30f);
		w.PW = WidgetComboBox(w.PWTrans, "Combo Box", 10f, 5f, 200f, 30f);
		w.MTComboBoxTrans = w.MT.rectTrans;
		w.WTComboBoxTrans = w.WT.rectTrans;
		w.FWComboBoxTrans = w.FW.rectTrans;
		w.PWComboBoxTrans = w.PW.rectTrans;
		w.MTDesc = WidgetBox<Text>(w.MTTrans, "Description", 420f, 5f, 380f, 30f);
		w.WTDesc = WidgetBox<Text>(w.WTTrans, "Description", 420f, 5f, 380f, 30f);
		w.FWDesc = WidgetBox<Text>(w.FWTrans, "Description", 420f, 5f, 380f, 30f);
		w.PWDesc = WidgetBox<Text>(w.PWTrans, "Description", 420f, 5f, 380f, 30f);

		// mask inputs and mask-panel buttons; the blocks panel opens in the area under the row
		w.MTMaskInput = WidgetInput(w.MTTrans, "Mask Input", 220f, 5f, 90f, 30f);
		w.WTMaskInput = WidgetInput(w.WTTrans, "Mask Input", 220f, 5f, 90f, 30f);
		w.MTInputTrans = (RectTransform)w.MTMaskInput.transform;
		w.WTInputTrans = (RectTransform)w.WTMaskInput.transform;
		w.MTMaskPanelBtn = WidgetButton(w.MTTrans, "Mask Panel Button", 320f, 5f, 90f, 30f);
		w.WTMaskPanelBtn = WidgetButton(w.WTTrans, "Mask Panel Button", 320f, 5f, 90f, 30f);
		w.MTMaskPanelBtnTrans = (RectTransform)w.MTMaskPanelBtn.transform;
		w.WTMaskPanelBtnTrans = (RectTransform)w.WTMaskPanelBtn.transform;
		w.MTMaskTrans = WidgetRect(w.MTTrans, "Mask Area", 220f, -40f, 580f, 40f);
		w.WTMaskTrans = WidgetRect(w.WTTrans, "Mask Area", 220f, -40f, 580f, 40f);
		w.MTSmallMaskText = WidgetBox<Text>(w.MTTrans, "Small Mask", 810f, 5f, 70f, 30f);
		w.MTBigMaskText = WidgetBox<Text>(w.MTTrans, "Big Mask", 885f, 5f, 70f, 30f);
		w.WTSmallMaskText = WidgetBox<Text>(w.WTTrans, "Small Mask", 810f, 5f, 70f, 30f);
		w.WTBigMaskText = WidgetBox<Text>(w.WTTrans, "Big Mask", 885f, 5f, 70f, 30f);

		// worker-thread index inputs under the row, right of the mask area: small from screen 1290 560, big from 1360 560
		w.WTSmallIndexInput = WidgetInput(w.WTTrans, "Small Index", 810f, -40f, 60f, 30f);
		w.WTBigIndexInput = WidgetInput(w.WTTrans, "Big Index", 880f, -40f, 60f, 30f);
		w.WTSmallIndexTrans = (RectTransform)w.WTSmallIndexInput.transform;
		w.WTBigIndexTrans = (RectTransform)w.WTBigIndexInput.transform;

		w.affinityMaskBlocksPanel = WidgetBox<Image>(w.MTMaskTrans, "Affinity Mask Blocks Panel", 0f, 0f, 580f, 40f).gameObject.AddComponent<UIAffinityMaskBlocksPanel>();

		// auto setting at screen 960 268, custom setting at 1140 268, close at 1320 268
		w.autoSettingBtn = WidgetButton(t, "Auto Setting", 420f, 10f, 160f, 36f);
		w.customSettingBtn = WidgetButton(t, "Custom Setting", 600f, 10f, 160f, 36f);
		w.closeButton = WidgetButton(t, "Close", 780f, 10f, 160f, 36f);
		optionWindow.gameObject.SetActive(false);
		w.gameObject.SetActive(false);

		// the game opens the advanced settings from its option window
		commands["multithreading"] = (s, words) =>
		{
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
		Console.WriteLine("options: MT " + Mask(GameOption.instance.MT_BlockAffinityMask) + " WT " + Mask(GameOption.instance.WT_BlockAffinityMask) + "; applied: MT " + Mask(GameOption.applied.MT_BlockAffinityMask) + " WT " + Mask(GameOption.applied.WT_BlockAffinityMask));
	}

	static string Mask(ulong mask)
	{
		return "0x" + mask.ToString("X");
	}
}
