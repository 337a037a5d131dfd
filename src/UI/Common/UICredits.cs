/*
 * Fills the credits screen from registered entries: up to 15 scrolling pages and nine thanks
 * pages, which then animate themselves through UICreditsPage using moveSpeed. Pausing toggles
 * moveSpeed between 0 and pausingMoveSpeed, and cancel or escape acts as the pause toggle rather
 * than a close. When the first global entry is null, every page gets a show time of 3, which makes
 * a page close the credits when it is disabled.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class UICredits : ManualBehaviour
{
	[SerializeField]
	public CanvasGroup canvas;

	[SerializeField]
	public UICreditsPage[] pages;

	[SerializeField]
	public UIThanksPage[] thanksPages;

	[SerializeField]
	public Button backButton;

	[SerializeField]
	public Image pauseBtImage;

	[SerializeField]
	public Sprite pauseSprite;

	[SerializeField]
	public Sprite continueSprite;

	[NonSerialized]
	public int moveSpeed;

	/// <summary>
	/// The plus and minus buttons change only this value; it takes effect the next time pause is
	/// toggled off.
	/// </summary>
	public int pausingMoveSpeed;

	public bool keepOpen;

	public override bool _OnInit()
	{
		return true;
	}

	public override void _OnRegEvent()
	{
	}

	public override void _OnUnregEvent()
	{
		canvas.alpha = 0f;
	}

	public override void _OnOpen()
	{
		moveSpeed = 1;
		pausingMoveSpeed = 1;
		int pageCount = 0;
		CreditsEntry[] entries = CreditsRegister.sorted_entries_;
		foreach (CreditsEntry creditsEntry in entries)
		{
			// Null entries are skipped without using up a page slot.
			if (creditsEntry != null)
			{
				pages[pageCount].index = pageCount;
				pages[pageCount].credits = this;
				pages[pageCount].texts[0].text = creditsEntry.title;
				pages[pageCount].texts[1].text = creditsEntry.subtitle;
				pages[pageCount].texts[2].text = creditsEntry.works;
				pages[pageCount].rawImage.texture = creditsEntry.image;
				pageCount++;
				if (pageCount >= 15)
				{
					Debug.LogWarning("Too many credits entries registered");
					break;
				}
			}
		}
		if (pageCount < 15)
		{
			// The first unused page gets a fade target of 0, which OnEnable turns into a start
			// time of 0 for it.
			pages[pageCount].fadeTarget = 0f;
		}
		entries = CreditsRegister.thanks_;
		// Exactly nine thanks entries are read, so thanks_ and thanksPages must each hold at least
		// nine, and those entries must be non-null.
		for (int i = 0; i < 9; i++)
		{
			CreditsEntry creditsEntry = entries[i];
			thanksPages[i].texts[0].text = creditsEntry.title;
			thanksPages[i].texts[1].text = creditsEntry.works;
		}
		canvas.alpha = 1f;
		canvas.interactable = true;
		if (CreditsEntry.entries[0] == null)
		{
			foreach (UICreditsPage page in pages)
			{
				page.showTime = 3f;
				page.fadeTarget = 3f;
			}
			foreach (UIThanksPage thanksPage in thanksPages)
			{
				thanksPage.gameObject.SetActive(value: false);
			}
		}
	}

	public override void _OnClose()
	{
		eventSystem.SetSelectedGameObject(null);
	}

	public override void _OnUpdate()
	{
		if (VFInput.cancel || VFInput.escape)
		{
			OnPauseButtonClick();
		}
	}

	public void OnBackButtonClick()
	{
		if (keepOpen)
		{
			// Clearing the first entry puts the next open into the short mode, where pages get a
			// show time of 3.
			CreditsEntry.entries[0] = null;
		}
		_Close();
	}

	public void PageEnd(int index)
	{
		if (index + 1 < pages.Length)
		{
			(pages[index + 1].transform as RectTransform).anchoredPosition = new Vector2(0f, (pages[index].transform as RectTransform).anchoredPosition.y - 1080f);
		}
		// Thanks pages are reused in a cycle: page index 10 with nine thanks pages refreshes
		// thanks page 1.
		int thanksIndex = index % thanksPages.Length;
		foreach (CreditsEntry item in UIThanksPage.allEntries)
		{
			thanksPages[thanksIndex].Refresh(item);
		}
	}

	public void OnMinusButtonClick()
	{
		pausingMoveSpeed--;
	}

	public void OnPlusButtonClick()
	{
		pausingMoveSpeed++;
	}

	public void OnPauseButtonClick()
	{
		if (moveSpeed != 0)
		{
			moveSpeed = 0;
			pauseBtImage.sprite = continueSprite;
		}
		else
		{
			moveSpeed = pausingMoveSpeed;
			pauseBtImage.sprite = pauseSprite;
		}
	}
}
