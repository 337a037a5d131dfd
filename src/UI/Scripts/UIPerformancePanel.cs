/*
 * Holds the scene references and working state for a panel with three parallel sections (CPU, GPU
 * and data). Each section has a sector graph, a toggle button, a scroll view with its content
 * transform, and label and value texts. Only the CPU section has a deep-profile button and a tip
 * object. The class declares fields only, and Unity serializes its public reference fields so they
 * can be assigned in the editor.
 */
using System.Runtime.CompilerServices;
using System.Text;
using UnityEngine;
using UnityEngine.UI;


public class UIPerformancePanel : ManualBehaviour
{
    public UIStatisticsWindow parentWindow;
    public UISectorGraph cpuGraph;
    public UISectorGraph gpuGraph;
    public UISectorGraph dataGraph;
    public UIButton cpuActiveButton;
    public UIButton gpuActiveButton;
    public UIButton dataActiveButton;
    public UIButton cpuDeepProfileButton;
    public ScrollRect cpuScrollRect;
    public ScrollRect gpuScrollRect;
    public ScrollRect dataScrollRect;
    public RectTransform cpuContentTrans;
    public RectTransform gpuContentTrans;
    public RectTransform dataContentTrans;
    public RectTransform cpuActiveBtnTrans;
    public RectTransform gpuActiveBtnTrans;
    public RectTransform dataActiveBtnTrans;
    public RectTransform cpuDeepProfileBtnTrans;

    public Text cpuActiveBtnText;
    public Text gpuActiveBtnText;
    public Text dataActiveBtnText;
    public Text cpuDeepProfileBtnText;

    public Text cpuLabelText;
    public Text cpuValueText1;
    public Text cpuValueText2;
    public GameObject cpuTipGo1;

    public Text gpuLabelText;
    public Text gpuValueText1;
    public Text gpuValueText2;

    public Text dataLabelText;
    public Text dataValueText1;
    public Text dataValueText2;

    public RectTransform maxUpsTipTrigger;

    /// <summary>
    /// These five builders are created once, when the component instance is constructed, and are
    /// held for its lifetime.
    /// </summary>
    public StringBuilder textBuilder = new StringBuilder();
    public StringBuilder textBuilderB = new StringBuilder();
    public StringBuilder label = new StringBuilder();
    public StringBuilder value1 = new StringBuilder();
    public StringBuilder value2 = new StringBuilder();

    /// <summary>
    /// Until something sets them, both flags start as false and the two counters below start at
    /// zero.
    /// </summary>
    public bool cpuActive;
    public bool gpuActive;
    public long dataTotalDisplaying;

    public int frame;
}
