using System.Collections.Generic;
using GALRIDOR;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UIOptionWindow : ManualBehaviour
{
    public UIButton[] tabButtons;
    public Text[] tabTexts;
    public Tweener[] tabTweeners;

    public Image tabSlider;

    public UIButton[] revertButtons;

    public UIButton cancelButton;

    public UIButton applyButton;

    public UIButton copyButton;

    public Text copyMsg;

    public int tabIndex;

    /// <summary>
    /// tempOption is the only field this class assigns itself: it is written only in _OnOpen and
    /// read only in OnCancelClick. Every other public field gets its value from the Unity
    /// inspector.
    /// </summary>
    public GameOption tempOption;

    public List<int> uiLayoutHeights;

    public int[] multithreadingCnts;
    public int[] wreckageLimits;

    public float copyMsgLifeTime;
    /// <summary>
    /// Because copyMsgLifeTimeMax is a const, Unity does not serialize it, so it can't be changed
    /// in the inspector. It stays 1 until the code is rebuilt. copyMsgLifeTime above, being public
    /// and not const, can be set in the inspector.
    /// </summary>
    public const float copyMsgLifeTimeMax = 1f;

    /// <summary>
    /// Header attributes only put captions over these field groups in the Unity inspector. They
    /// change nothing at run time.
    /// </summary>
    [Header("画面")]
    public UIComboBox resolutionComp;

    public UIComboBox displayModeComp;

    public Text displayModeComp1;

    public UIToggle vsyncComp;

    public UIComboBox maxFpsComp;

    public UIToggle imfxMasterComp;

    public UIComboBox bloomLevelComp;

    public UIToggle ssaoComp;

    public UIComboBox msaaComp;

    public UIToggle fxaaComp;

    public UIComboBox shadowComp;

    public UIToggle terrShadowComp;

    public Slider dofComp;

    public Text dofComp1;

    public UIToggle nephoComp;

    public UIToggle cloudComp;

    public Slider wreckageLimitComp;

    public Text wreckageLimitComp1;

    public Slider wreckageNLifeTimeComp;

    public Text wreckageNLifeTimeComp1;

    public UIToggle ditheringComp;

    [Header("声音")]
    public Slider audioVolumeComp;

    public Text audioVolumeComp1;

    public Slider soundVolumeComp;

    public Text soundVolumeComp1;

    public Slider combatVolumeComp;

    public Text combatVolumeComp1;

    public Slider ambientVolumeComp;

    public Text ambientVolumeComp1;

    public Slider musicVolumeComp;

    public Text musicVolumeComp1;

    public UIToggle combatMusicEnabledComp;

    public UIToggle backgroundMuteComp;

    public Slider dfAttackAlertvolumeComp;

    public Text dfAttackAlertvolumeComp1;

    public RectTransform dfAttackAlertVolumeLabel;

    public Slider mechaAlertVolumeComp;

    public Text mechaAlertVolumeComp1;

    public Slider broadcastWarningComp;

    public Text broadcastWarningComp1;

    public UIComboBox broadcastIdComp;

    public AudioSource broadcastAudioTest;

    public Transform broadcastStyleButtonGroup;

    public UIButton broadcastStyle0Button;

    public UIButton broadcastStyle1Button;

    public UIButton broadcastOffButton;

    public RectTransform broadcastStyleButtonGroupRt;

    public RectTransform broadcastOffRt;

    public GameObject broadcastStyle0Go;

    public GameObject broadcastStyle1Go;

    [Header("游戏")]
    public RectTransform gameScrollContentRect;

    public RectTransform gameScrollVbarRect;

    public RectTransform gameScrollViewportRect;

    public Slider autoSaveComp;

    public Text autoSaveComp1;

    public Slider cameraRotateXComp;

    public Text cameraRotateXComp1;

    public UIToggle cameraRotateXToggle;

    public Slider cameraRotateYComp;

    public Text cameraRotateYComp1;

    public UIToggle cameraRotateYToggle;

    public Slider cameraScaleComp;

    public Text cameraScaleComp1;

    public UIToggle cameraScaleToggle;

    public UIButton[] buildingWarnButtons;

    public UIToggle techQueueComp;

    public UIToggle intelligentMoveComp;

    public GameObject intelligentMoveText;

    public UIComboBox buildingViewComp;

    public Slider uiLayoutHeightComp;

    public Text uiLayoutHeightComp1;

    public Text uiHeightText;

    public UIToggle demolishContainerQueryToggle;

    public RectTransform demolishContainerQueryLabel;

    public Slider newMultithreadingSlider;

    public Text newMultithreadingSliderText;

    public Text multithreadingComp2;

    public UIButton multithreadingComp4;

    public Text multithreadingComp5;

    public Text multithreadingComp6;

    public RectTransform threadCntHandleSlideAreaTrans;

    public UIMultithreadingAdvancedSettingWindow multithreadingAdvancedSettingWindow;
    
    public UIToggle milkyWayActivationComp;

    public UIComboBox dataUploadToMilkyWayComp;

    public UIButton clearOwnDataFormMilkyWayComp;

    public Text clearOwnDataFormMilkyWayComp1;

    public GameObject clearOwnDataFormMilkyWayLoading;

    public GameObject dataUploadToMilkyWayTextGo;

    public GameObject clearAllAchievementDataGo;

    public UIButton clearAllAchievementDataComp;

    public UIToggle backgroundPause;

    public RectTransform backgroundPauseLabel;

    [Header("按键")]
    public UIKeyEntry entryPrefab;

    public RectTransform keyScrollContentRect;

    public RectTransform keyScrollVbarRect;

    public RectTransform keyScrollViewportRect;

    [Header("杂项")]
    public UIComboBox languageComp;

    public UIComboBox tipLevelComp;

    public Text languageTip;

    public UIToggle advisorTipsComp;

    public UIToggle openCgComp;

    public UIKeyEntry[] keyEntries;

    public CpuTopology cpuTopology;

    public int suggestedWorkerThreadCount;

    /// <summary>
    /// kCurrentBroadcastVoiceMaxId is a compile-time 25. Raising it means rebuilding, and as a
    /// const it never shows in the inspector.
    /// </summary>
    public const int kCurrentBroadcastVoiceMaxId = 25;

    /// <summary>
    /// The initial values false, false and 0 only hold until Unity deserializes the component.
    /// Public fields like these take whatever the inspector has stored for them.
    /// </summary>
    public bool dataClearing = false;

    public bool isStandalone = false;

    public float clickClearDataBtnTime = 0.0f;

    public bool clickClearDataBtnCoolDown;

    /// <summary>
    /// CAMERA_MAX_SENSITIVE is a const float of 2.7. It is fixed at build time and not serialized.
    /// </summary>
    public const float CAMERA_MAX_SENSITIVE = 2.7f;

    public int busyWaitRiskLevel;

    // the options as the window opened, for cancel
    public override void _OnOpen()
    {
        // This runs on every open, so the snapshot is refreshed each time. A cancel therefore
        // returns to the state at the most recent open, not the first one in the session.
        tempOption = GameOption.instance;
    }

    // apply: the options as they now stand take effect and stay
    public void OnApplyClick(int obj)
    {
        // Apply acts on the current instance and leaves tempOption alone. So if the player applies
        // and then cancels while the window stays open, the options still go back to what they
        // were at opening. The int argument is not read.
        GameOption.instance.Apply();
    }

    // cancel: the options go back to what they were when the window opened, and the window closes with what it holds
    public void OnCancelClick(int obj)
    {
        // The assignment must come before Apply, so that Apply works on the restored options. If
        // the two lines were swapped, the current options would be applied and the restored ones
        // would not be applied here. The int argument is not read.
        GameOption.instance = tempOption;
        GameOption.instance.Apply();
        // The advanced multithreading window is closed before this window. The call has no open
        // check around it, so it runs on every cancel whether or not that window was shown.
        multithreadingAdvancedSettingWindow._Close();
        _Close();
    }
}
