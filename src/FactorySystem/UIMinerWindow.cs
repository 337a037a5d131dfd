/*
 * Declares the state of a Unity window component built on ManualBehaviour. Most fields are
 * inspector-assigned references to its widgets: the title, power readout, state and cover text,
 * alarm switch, product icon and progress circle, speed arrows, vein readout and a player
 * inventory grid. There is also a palette of colors for power, idle, work and marquee states.
 * Runtime fields hold an integer id, a planet factory with its factory and power systems, a
 * player, and two string builders.
 */
using System.Text;
using UnityEngine;

public class UIMinerWindow : ManualBehaviour
	{
  [SerializeField]
  public RectTransform windowTrans;

  [SerializeField]
  public UIGenericMenuButton menuButton;

  [SerializeField]
  public GameObject menuButtonGroupGo;

  [SerializeField]
  public GameObject closeButtonGroupGo;

  [SerializeField]
  public UnityEngine.UI.Text titleText;

  [SerializeField]
  public UnityEngine.UI.Image powerIcon;

  [SerializeField]
  public UnityEngine.UI.Text powerText;

  [SerializeField]
  public UnityEngine.UI.Text stateText;

  [SerializeField]
  public UnityEngine.UI.Text coverText;

  [SerializeField]
  public UIButton alarmSwitchButton;

  [SerializeField]
  public UnityEngine.UI.Text alarmSwitchText;

  [SerializeField]
  public RectTransform alarmSwitchRect;

  [SerializeField]
  public UnityEngine.UI.Image productIcon;

  [SerializeField]
  public UnityEngine.UI.Image progressCircle;

  [SerializeField]
  public UnityEngine.UI.Text productCountText;

  [SerializeField]
  public UIButton productIconButton;

  [SerializeField]
  public RectTransform speedGroup;

  /// <summary>
  /// Arrow count is whatever the Inspector assigns, so any indexing into this array must stay
  /// within its assigned length.
  /// </summary>
  [SerializeField]
  public UnityEngine.UI.Image[] speedArrows;

  [SerializeField]
  public UnityEngine.UI.Text speedText;

  [SerializeField]
  public RectTransform veinGroup;

  [SerializeField]
  public UnityEngine.UI.Image veinIcon;

  [SerializeField]
  public UnityEngine.UI.Text veinAmountText;

  [SerializeField]
  public UnityEngine.UI.Text veinEstText;

  [SerializeField]
  public UIStorageGrid playerInventory;

  /// <summary>
  /// Header only labels this group in the Unity Inspector and has no effect at runtime.
  /// </summary>
  [Header("Colors & Settings")]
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

  [SerializeField]
  public Color workNormalColor;

  [SerializeField]
  public Color workStoppedColor;

  [SerializeField]
  public Color marqueeOnColor;

  [SerializeField]
  public Color marqueeOffColor;

  /// <summary>
  /// Public without HideInInspector, so Unity serializes this int even without SerializeField; it
  /// starts at 0.
  /// </summary>
  public int _minerId;

  public PlanetFactory factory;

  public FactorySystem factorySystem;

  public PowerSystem powerSystem;

  public Player player;

  /// <summary>
  /// Both builders are reference fields that start null, so they must be constructed before the
  /// first append.
  /// </summary>
  public StringBuilder veinAmountSB;

  public StringBuilder powerServedSB;
}
