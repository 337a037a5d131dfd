/*
 * Declares the state of a Unity window component built on ManualBehaviour. The fields are grouped
 * under Inspector headers for power display, a cargo-flow statistics image, monitor settings,
 * warning settings and spawn settings. The power group holds the display colors, and the
 * cargo-flow group holds a material, two ComputeBuffers and an int array. The monitor settings use
 * sliders, an input field with an error-tip object, an operator combo box, pass and fail color
 * buttons and a signal-id input. Constants fix a window width, three heights, a period ratio and
 * limit, and two slider x offsets. Runtime fields hold a factory, cargo traffic, a player, a
 * monitor id and an event_lock flag.
 */
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public class UIMonitorWindow : ManualBehaviour
	{
  [Header("Power")]
  [SerializeField]
  public Image powerIconImage;

  [SerializeField]
  public Text powerText;

  [SerializeField]
  public Color powerNormalColor;

  [SerializeField]
  public Color powerLowColor;

  [SerializeField]
  public Color powerNormalIconColor;

  [SerializeField]
  public Color powerLowIconColor;

  [SerializeField]
  public Color powerOffColor;

  [SerializeField]
  public Color idleColor;

  /// <summary>
  /// Header attributes attach to the field that follows and only label it in the Inspector.
  /// </summary>
  [Header("Cargo Flow Statistics Image")]
  [SerializeField]
  public RawImage cargoFlowImage;

  [SerializeField]
  public Text cargoFlowImageMaxText;

  [SerializeField]
  public Text cargoFlowImageNumText;

  [SerializeField]
  public Text cargoFlowImageText;

  [SerializeField]
  public Material cargoFlowMat;

  /// <summary>
  /// A long that starts at 0 until assigned.
  /// </summary>
  public long updateTimestamp;

  /// <summary>
  /// A ComputeBuffer owns GPU memory that Unity does not reclaim on its own, so whatever creates
  /// these two buffers must call Release or Dispose on them, or the memory leaks.
  /// </summary>
  public ComputeBuffer cargoBytesBuffer;

  public ComputeBuffer periodCargoBytesBuffer;

  /// <summary>
  /// Starts null, so it must be allocated before it is read or written.
  /// </summary>
  public int[] cargoBytesArray;

  [Header("Monitor Setting")]
  [SerializeField]
  public Slider periodSlider;

  /// <summary>
  /// This field is public, so Unity serializes it even without SerializeField, as it does the other
  /// unmarked public fields here.
  /// </summary>
  public RectTransform periodSliderRect;

  [SerializeField]
  public Text periodText;

  [SerializeField]
  public Text periodUnitText;

  [SerializeField]
  public Text inputCargoBytesUnitText;

  [SerializeField]
  public RectTransform periodSliderValueRect;

  [SerializeField]
  public Slider cargoFlowSlider;

  [SerializeField]
  public InputField cargoFlowInputField;

  [SerializeField]
  public GameObject cargoFlowInputFieldErrorTips;

  [SerializeField]
  public RectTransform cargoFlowSliderValueRect;

  [SerializeField]
  public RectTransform periodTickCountRect;

  [SerializeField]
  public RectTransform inputCargoBytesRect;

  [SerializeField]
  public UIComboBox operatorCombo;

  [SerializeField]
  public UIButton passColorBtn;

  [SerializeField]
  public UIButton failColorBtn;

  [SerializeField]
  public Image passColorImage;

  [SerializeField]
  public Image failColorImage;

  [SerializeField]
  public InputField digitalSignalIdInput;

  [SerializeField]
  public Text digitalSignalIdInputPlaceHolder;

  public RectTransform passColorRect;

  public RectTransform failColorRect;

  [Header("Warning Setting")]
  [SerializeField]
  public UIComboBox speakerWarningCombo;

  [SerializeField]
  public UIComboBox systemWarningCombo;

  [SerializeField]
  public UIButton cargoFilterButton;

  [SerializeField]
  public Image cargoFilterImage;

  public Sprite cargoFilterNotSelectedSprite;

  [SerializeField]
  public GameObject iconTagGo;

  [SerializeField]
  public UIButton iconTagButton;

  [SerializeField]
  public Image iconTagImage;

  public Sprite tagNotSelectedSprite;

  [Header("Spawn Setting")]
  [SerializeField]
  public GameObject spawnGroup;

  [SerializeField]
  public UIToggle spawnToggle;

  [SerializeField]
  public UISwitch spawnSwitch;

  [SerializeField]
  public Text spawnText;

  [SerializeField]
  public Color GenTextColor;

  [SerializeField]
  public Color RemoveTextColor;

  /// <summary>
  /// These are const values, so they are inlined at every use, and any assembly that reads them
  /// must be recompiled after a change.
  /// </summary>
  public const int kWindowWidth = 590;

  /// <summary>
  /// The three heights decrease in declaration order: 617, then 591, then 472.
  /// </summary>
  public const float kIncludeSpeakerHeight = 617f;

  public const float kExcludeSpeakerLengthHeight = 591f;

  public const float kExcludeSpeakerHeight = 472f;

  /// <summary>
  /// Both values are ints, so integer division between them truncates: 60 / 120 gives 0, while 120
  /// / 60 gives 2.
  /// </summary>
  public const int kPeriodCargoFlowRatio = 120;

  public const int kPeriodMaxSecond = 60;

  /// <summary>
  /// The two slider x offsets differ by 19 units, and the second one is negative.
  /// </summary>
  public const int kSliderEnUSPosX = 0;

  public const int kSliderZhCNPosX = -19;

  public PlanetFactory factory;

  public CargoTraffic cargoTraffic;

  public Player player;

  public StringBuilder powerServedSB;

  public int _monitorId;

  /// <summary>
  /// This bool starts false until it is set.
  /// </summary>
  public bool event_lock;

  [SerializeField]
  public UISpeakerPanel speakerPanel;

  [SerializeField]
  public RectTransform monitorWindowRect;

  [SerializeField]
  public UIGenericMenuButton menuButton;
}
