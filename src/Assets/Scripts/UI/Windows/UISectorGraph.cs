/*
 * Draws a ring chart from fanDatas, pushing each of the first fanCount entries into a pooled
 * UISectorFan and working out which fan is hovered. Fill and offset are fractions of a turn, and
 * level picks the colour and sprite. Where the hover comes from is chosen by shareHoverGraph. If
 * it is this graph, the pointer angle is tested here; if it is another graph, that graph's
 * hoveredFanIndex is reused; if it is null, each fan's own hovering flag is used. The hovered fan
 * fills mainText and subText and sets where the tip sits on the ring.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using static ERoW;

public class UISectorGraph : ManualBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerDownHandler
{
    [SerializeField] public RectTransform rectTrans;
    [SerializeField] public UISectorFan fanPrefab;
    [SerializeField] public RectTransform hoverTipTrans;
    [SerializeField] public Image hoverTipImage;
    [SerializeField] public Text hoverTipText;

    [SerializeField] public UISectorGraph shareHoverGraph;

    public RectTransform[] levelGroups = new RectTransform[0];
    public float[] levelRanges = new float[0];
    public Color[] colors = new Color[0];
    public Sprite[] levelSprites = new Sprite[0];

    public Text mainText;
    public Text subText;
    
    [NonSerialized]
    public FanData[] fanDatas = new FanData[64];
    [NonSerialized]
    public UISectorFan[] fans = new UISectorFan[64];

    [NonSerialized]
    public int fanCount;
    [NonSerialized]
    public double totalFillProp;

    public int coreFanIndex;
    public int grayFanIndex;
    public int hoveredFanIndex;
    public float hoverMultiplier;
    public double[] tmp_sum;

    public bool isPointerIn;

    public override void _OnCreate()
    {
        hoverTipTrans.gameObject.SetActive(false);
        // All 64 fans are created once under rectTrans; Refresh then configures and activates the
        // first fanCount of them.
        for (int i = 0; i < fans.Length; i++)
            fans[i] = Instantiate(fanPrefab, rectTrans);
    }

    public override void _OnDestroy()
    {
        // NOTHING
    }

    public override bool _OnInit()
    {
        return true;
    }

    public override void _OnFree()
    {
        // NOTHING
    }

    public override void _OnRegEvent()
    {
        // NOTHING
    }
    
    public override void _OnUnregEvent()
    {
        // NOTHING
    }

    public override void _OnOpen()
    {
        // NOTHING
    }

    public override void _OnClose()
    {
        // NOTHING
    }

    public override void _OnUpdate()
    {
        // NOTHING
    }

    public void Refresh()
    {
        float
            width = rectTrans.rect.width,
            height = rectTrans.rect.height;

        var pos = Input.mousePosition;

        Vector2 localPoint;

        RectTransformUtility.ScreenPointToLocalPointInRectangle(
            rectTrans,
            pos,
            UICamera.canvasCamera,
            out localPoint
        );

        var deltaX = localPoint.x - width / 2;
        var deltaY = localPoint.y - height / 2;

        Vector3 splitIndexer = new Vector3(deltaX, deltaY, 0f);
        
        splitIndexer = rectTrans.worldToLocalMatrix * splitIndexer;
        // Pointer angle as a signed fraction of a turn in -0.5..0.5, taken from the negated offset
        // after worldToLocalMatrix. A pointer straight left of centre gives 0, and one straight
        // above gives -0.25.
        float value = Mathf.Atan2(-splitIndexer.y, -splitIndexer.x)/(Mathf.PI*2.0f);
        float finalFill = (float)(totalFillProp % 1.0) + ((totalFillProp - 1.0 >= 0) ? 1 : 0);

        for (int i = 0; i < fanCount; i++)
        {
            var info = fanDatas[i];
            // fill * 360 % 360 / 360 folds a fill into one turn, so 1.25 becomes 0.25. The label
            // shows the value and the degrees, such as 1,234.5[90.0°].
            fans[i].spriteName.text = info.name + "\n" +
                ((info.value).ToString("#,##0.0#") + "[" +
                (info.fill*360 / 1 % 360).ToString("#0.0#") + "°]");
            fans[i].gameObject.SetActive(true);
            fans[i].rect.sizeDelta = Vector2.one * (width * 2);
            fans[i].trans.localScale = Vector3.one * (1f / rectTrans.localScale.x);
            fans[i].SetColor(colors[info.level]);
            fans[i].SetSprite(levelSprites[info.level]);
            fans[i].fillAmount = (float)(info.fill*360 / 1 % 360) / 360;
            fans[i].rotation = (float)(info.offset*360 / 1 % 360) / 360;
            // The fan is turned by -90° minus its start angle, and rawTrans and iconTrans get
            // counter-rotations computed from the same angle.
            fans[i].trans.localEulerAngles = new Vector3(0f, 0f, -90f - fans[i].rotation * 360f);
            fans[i].rawTrans.localEulerAngles = new Vector3(0f, 0f, fans[i].rotation * 360f);
            fans[i].iconTrans.localEulerAngles = new Vector3(0f, 0f, fans[i].rotation * 360f - fans[i].trans.localEulerAngles.z);

            fans[i].enableIndexer = false;
            fans[i].enableHighlight = false;
            fans[i].enableSelectBlink = false;
            // Every fan is reset to accept pointer events here; the hover block below turns this
            // off for the one fan it reports.
            fans[i].hasPointerEnterExit = true;
        }

        if (shareHoverGraph == this)
        {
            // Defaults to coreFanIndex when the angle falls in no fan. While a fan is checked,
            // value may be raised by 1 or 2 so that arcs crossing the 0 boundary can match, and
            // these shifts carry into later iterations. The first fan whose arc contains value
            // wins, and fans of level 0 or 1 report grayFanIndex instead of themselves.
            hoveredFanIndex = coreFanIndex;
            for (int j = 0; j < fanCount; j++)
            {
                float rotation = (float)(fanDatas[j].offset*360 / 1 % 360) / 360;
                float fill = (float)(fanDatas[j].fill*360 / 1 % 360) / 360;
                if (value < rotation + fill / 2 - 1f)
                {
                    value += 1f;
                }
                if (value >= rotation - 1f && value < rotation + fill / 2 - 1f)
                {
                    value += 2f;
                }
                if (value >= rotation - fill / 2 && value < rotation + fill / 2)
                {
                    if (fanDatas[j].level <= 1)
                    {
                        hoveredFanIndex = grayFanIndex;
                    } 
                    else
                    {
                        hoveredFanIndex = j;
                    }
                    break;
                }
            }
        }

        if(shareHoverGraph == null)
        {
            // Only graphs without a shared hover source react to the right mouse button. While it
            // is held, direct children of the core fan get offset (-20, 20); otherwise they get
            // (5, 5).
            if (Input.GetMouseButton(1))
            {
                for (int k = coreFanIndex + 1; k < fanCount; k++)
                {
                    if (fanDatas[k].parent == coreFanIndex)
                    {
                        fans[k].offsetX = -20;
                        fans[k].offsetY = 20;
                    }
                }
            }
            else
            {
                for (int l = coreFanIndex + 1; l < fanCount; l++)
                {
                    if (fanDatas[l].parent == coreFanIndex)
                    {
                        fans[l].offsetX = 5;
                        fans[l].offsetY = 5;
                    }
                }
            }
        }
        {
            // Starts at 1, so fan 0 is never reported as hovered.
            int index = 1;
            while (index < fans.Length && index < fanCount)
            {
                if((shareHoverGraph == null && fans[index].hovering) || (shareHoverGraph != null && index == shareHoverGraph.hoveredFanIndex ))
                {
                    var fanData = fanDatas[index];
                    mainText.text = fanData.name;
                    subText.text = fanData.value.ToString("#,##0.0#");

                    // The scale factors cancel, leaving 0.55 of the width, so a 200-wide rect puts
                    // the tip 110 units from the centre. The tip sits at the fan's middle angle,
                    // offset plus half the fill.
                    var tipRadius = rectTrans.rect.width * 0.5f * 1.1f * rectTrans.localScale.x * (1f / rectTrans.localScale.x);
                    var multiplierLevel = (fanDatas[index].fill*360 / 1 % 360) / 360 > 0.49 ? 0.8f : 1f;

                    // Each Refresh moves hoverMultiplier 20% of the way toward 1.1, or toward 0.88
                    // when the fan covers more than 0.49 of a turn.
                    hoverMultiplier = Mathf.Lerp(hoverMultiplier, 1.1f * multiplierLevel, 0.2f);

                    var middle = (float)((fanDatas[index].offset + fanDatas[index].fill / 2) * 360 / 1 % 360) / 360;
                    var tipPos = new Vector2(tipRadius * Mathf.Cos(middle * Mathf.PI * 2f),
                        tipRadius * Mathf.Sin(middle * Mathf.PI * 2f));

                    hoverTipTrans.localPosition = new Vector3(tipPos.x, tipPos.y, 0f);
                    // The tip shrinks with the square root of the graph scale, so at scale 4 it is
                    // 110 x 30.
                    hoverTipTrans.sizeDelta = new Vector2(220f, 60f) / Mathf.Pow(rectTrans.localScale.x, 0.5f);
                    
                    fans[index].hasPointerEnterExit = false;
                    break;
                }
                index++;
            }
        }
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        isPointerIn = true;
        hoverTipTrans.gameObject.SetActive(true);
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        isPointerIn = false;
        hoverTipTrans.gameObject.SetActive(false);
        hoverMultiplier = 1f;
        hoverTipText.text = "";
        mainText.text = "";
        subText.text = "";
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        // Clicks toggle cursor visibility only on graphs without a shared hover source.
        if(shareHoverGraph==null)UICursor.visible = !UICursor.visible;
    }

    /// <summary>
    /// fill and offset are in turns. level indexes colors and levelSprites, and parent is compared
    /// with coreFanIndex to find the core fan's children.
    /// </summary>
    public struct FanData
    {
        public int index;
        public string name;
        public int level;
        public int parent;
        public double value;
        public double fill;
        public double offset;
        public double cursor;
    }
}
