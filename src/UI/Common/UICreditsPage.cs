/*
 * Scrolls one credits page upward, lighting it with a glow curve evaluated over showTime, with
 * time advanced by the owner's moveSpeed. When the page passes y = 1080, it tells the owner
 * through PageEnd, wraps back below the screen and starts its next cycle.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class UICreditsPage : MonoBehaviour
{
	[SerializeField]
	public UICredits credits;

	[NonSerialized]
	public int index;

	[SerializeField]
	public RawImage rawImage;

	[SerializeField]
	public Text[] texts;

	[SerializeField]
	public float fadeTarget;

	[SerializeField]
	public float showTime;

	[SerializeField]
	public AnimationCurve glowDuringShowTime;

	public Material mat;

	[NonSerialized]
	public float time;

	public void Awake()
	{
		mat = Instantiate(rawImage.material);
		rawImage.material = mat;
	}

	public void OnEnable()
	{
		// Starting at -fadeTarget delays the page; while time is negative it is placed below its
		// reference position.
		time = 0f - fadeTarget;
	}

	public void OnDisable()
	{
		// A show time of 3 marks the short mode set by UICredits, in which disabling any page
		// closes the credits.
		if (showTime == 3f)
		{
			credits.OnBackButtonClick();
		}
	}

	public void Update()
	{
		RectTransform rectTrans = base.transform as RectTransform;
		// A moveSpeed of 0 freezes both the scroll and the glow.
		time += credits.moveSpeed * Time.deltaTime;
		float glow = glowDuringShowTime.Evaluate(time / showTime);
		mat.SetFloat(ShaderPropertyID._Glow, glow);
		float speed = 73f;
		float firstY = (credits.pages[0].transform as RectTransform).anchoredPosition.y;
		float secondY = (credits.pages[1].transform as RectTransform).anchoredPosition.y;
		if (index == 0 && time <= 0f)
		{
			rectTrans.anchoredPosition = new Vector2(0f, (0f - time) * speed + firstY);
		}
		else if (time < 0f)
		{
			rectTrans.anchoredPosition = new Vector2(0f, (0f - time) * speed + (firstY - secondY) + secondY);
		}
		else
		{
			rectTrans.anchoredPosition = new Vector2(0f, time * speed + secondY);
		}
		// Wrapping keeps the overshoot: y = 1100 becomes 1100 % 1080 - 1080 = -1060, and one
		// showTime is taken off the clock.
		if (rectTrans.anchoredPosition.y >= 1080f)
		{
			credits.PageEnd(index);
			rectTrans.anchoredPosition = new Vector2(0f, rectTrans.anchoredPosition.y % 1080f - 1080f);
			time -= showTime;
		}
	}
}
