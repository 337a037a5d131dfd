/*
 * BuildSignalPickers builds both pickers from three local helpers, a button, a window and an icon
 * grid, so their layouts match, then registers sigpicker and tagpicker commands that pop a picker
 * up at the point given and print the id it returns. The grid's size and padding come from each
 * picker class's own constants.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

// The signal picker and the signal/tag picker: each a full-screen window whose picker panel (1060x622, placed
// by Popup so that its centre is at the given point) holds the type/tab buttons on the left and the 14x10 icon grid.
public partial class Scene
{
	public UISignalPicker signalPicker;

	public UISignalTagPicker signalTagPicker;

	public void BuildSignalPickers()
	{
		// a button of the panel with its data: its top-left corner at (x, y) below the parent's top-left corner
		UIButton PickerButton(Transform parent, string name, int data, float x, float y)
		{
			// Buttons are 150x40 and anchored top-left, so y is negated to go down from the
			// parent's top edge.
			UIButton button = Button<UIButton>(Part<Image>(parent, name, x, -y, 150f, 40f, TopLeft));
			button.data = data;
			return button;
		}
		RectTransform Window(ManualBehaviour window)
		{
			RectTransform rt = (RectTransform)window.transform;
			Stretch(rt);
			return Part<Image>(rt, "picker", 0f, 0f, 1060f, 622f).rectTransform;
		}
		RawImage Icons(RectTransform picker, int gridSize, int padding, out Material mat, out EventTrigger trigger, out Image sel)
		{
			// The grid starts at (200, -60) from the panel's top-left; with a grid size of 40 and
			// padding of 4 it would be 14 * 40 + 8 = 568 wide and 10 * 40 + 8 = 408 high.
			RawImage icons = Part<RawImage>(picker, "icons", 200f, -60f, 14 * gridSize + 2 * padding, 10 * gridSize + 2 * padding, TopLeft);
			icons.material = mat = new Material(Shader.Find("UI/Icon Grid"));
			trigger = icons.gameObject.AddComponent<EventTrigger>();
			// The selection frame is one cell at the first cell's corner, inside the padding; it
			// takes no raycasts, so pointer events reach the grid's trigger.
			sel = Part<Image>(icons.transform, "sel", padding, -padding, gridSize, gridSize, TopLeft);
			sel.raycastTarget = false;
			return icons;
		}

		UISignalPicker sp = signalPicker = Child<UISignalPicker>(uiGame.transform, "Signal Picker");
		sp.pickerTrans = Window(sp);
		UIButton[] types = new UIButton[8];
		for (int i = 0; i < 8; i++)
		{
			// Buttons stack 50 apart from y 60: type 1 at 60, type 8 at 410; their data runs 0 to
			// 7.
			types[i] = PickerButton(sp.pickerTrans, "type " + (i + 1), i, 20f, 60f + i * 50f);
		}
		(sp.typeButton1, sp.typeButton2, sp.typeButton3, sp.typeButton4) = (types[0], types[1], types[2], types[3]);
		(sp.typeButton5, sp.typeButton6, sp.typeButton7, sp.typeButton8) = (types[4], types[5], types[6], types[7]);
		sp.iconImage = Icons(sp.pickerTrans, UISignalPicker.kGridSize, UISignalPicker.kPadding, out sp.iconMat, out sp.eventTrigger, out sp.selImage);

		UISignalTagPicker tp = signalTagPicker = Child<UISignalTagPicker>(uiGame.transform, "Signal Tag Picker");
		tp.pickerTrans = Window(tp);
		string[] tabs = { "signal", "vein", "item", "building", "recipe", "tech", "upgrade 1", "upgrade 2" };
		UIButton[] tabButtons = new UIButton[8];
		for (int i = 0; i < 8; i++)
		{
			// Tab data runs 1 to 8, one above the type buttons' 0 to 7.
			tabButtons[i] = PickerButton(tp.pickerTrans, tabs[i] + " tab", i + 1, 20f, 60f + i * 50f);
		}
		(tp.signalTabBtn, tp.veinTabBtn, tp.itemTabBtn, tp.buildingTabBtn) = (tabButtons[0], tabButtons[1], tabButtons[2], tabButtons[3]);
		(tp.recipeTabBtn, tp.techTabBtn, tp.upgradeTab1Btn, tp.upgradeTab2Btn) = (tabButtons[4], tabButtons[5], tabButtons[6], tabButtons[7]);
		// Both top-row buttons carry data 1 and sit at y 10, 200 apart.
		tp.displayUnlockBtn = PickerButton(tp.pickerTrans, "display unlock", 1, 200f, 10f);
		tp.pinBtn = PickerButton(tp.pickerTrans, "pin", 1, 400f, 10f);
		// The checkbox sits inside the pin button and takes no raycasts, so clicks go to the
		// button.
		tp.checkbox = Part<Image>(tp.pinBtn.transform, "checkbox", 4f, -12f, 16f, 16f, TopLeft);
		tp.checkbox.raycastTarget = false;
		tp.checkboxOn = Sprite.Create(new Texture2D(16, 16), new Rect(0f, 0f, 16f, 16f), new Vector2(0.5f, 0.5f));
		tp.checkboxOff = Sprite.Create(new Texture2D(16, 16), new Rect(0f, 0f, 16f, 16f), new Vector2(0.5f, 0.5f));
		// The checkbox starts showing the on sprite.
		tp.checkbox.sprite = tp.checkboxOn;
		tp.iconImage = Icons(tp.pickerTrans, UISignalTagPicker.kGridSize, UISignalTagPicker.kPadding, out tp.iconMat, out tp.eventTrigger, out tp.selImage);
		tp.screenItemTip = Child<UISimpleGeneralTip>(tp.pickerTrans, "tip");
		// The tip starts hidden, and its settings place it under the picker panel.
		tp.screenItemTip.gameObject.SetActive(false);
		tp.screenItemTipSetting = new UISimpleGeneralTip.TipSettings { parent = tp.pickerTrans };

		// Words 1 and 2 give the point to pop the picker up at.
		commands["sigpicker"] = (s, w) => UISignalPicker.Popup(new Vector2(Number(w[1]), Number(w[2])), id => Console.WriteLine("signal picker returned " + id));
		commands["tagpicker"] = (s, w) =>
		{
			// The tip target comes from an optional fourth word, else 0, and is set before the
			// picker pops up.
			s.signalTagPicker.tipTarget = w.Length > 3 ? (int)Number(w[3]) : 0;
			UISignalTagPicker.Popup(new Vector2(Number(w[1]), Number(w[2])), id => Console.WriteLine("signal/tag picker returned " + id));
		};
	}
}
