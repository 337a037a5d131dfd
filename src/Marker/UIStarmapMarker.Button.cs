using UnityEngine;

public partial class UIStarmapMarker
{
    // the width a wrapping title keeps beside the thumbnail
    public const int kTitleWrapWidth = 60;

    public override void _OnRegEvent()
    {
        // Every add here is undone by the matching removal in _OnUnregEvent; a second register
        // without it would run OnButtonClick twice per click.
        bgButton.onClickWithButton += OnButtonClick;
    }

    public override void _OnUnregEvent()
    {
        bgButton.onClickWithButton -= OnButtonClick;
    }

    // The thumbnail is as wide as its word (at least the default width), the title sits right of it (one line as wide
    // as its text when it overflows, wrapped in kTitleWrapWidth otherwise), and the button covers both.
    public void UpdateProperSize()
    {
        // Rounded up so the word is never clipped by a fraction of a pixel; a word 71.2 wide gives
        // 72 when that beats the default.
        float thumbnailWidth = Mathf.Max(kThumbnailDefaultWidth, Mathf.Ceil(thumbnailWord.preferredWidth));
        thumbnailRT.sizeDelta = new Vector2(thumbnailWidth, kThumbnailDefaultWidth);
        float titleWidth = titleText.horizontalOverflow == HorizontalWrapMode.Overflow ? Mathf.Ceil(titleText.preferredWidth) : kTitleWrapWidth;
        titleTextRT.anchoredPosition = new Vector2(thumbnailWidth, 0f);
        // The width goes in first because the title's preferred height, read next, is measured at
        // the rect's current width.
        titleTextRT.sizeDelta = new Vector2(titleWidth, kThumbnailDefaultWidth);
        float height = Mathf.Max(kThumbnailDefaultWidth, Mathf.Ceil(titleText.preferredHeight));
        titleTextRT.sizeDelta = new Vector2(titleWidth, height);
        buttonRT.sizeDelta = new Vector2(thumbnailWidth + titleWidth, height);
    }
}
