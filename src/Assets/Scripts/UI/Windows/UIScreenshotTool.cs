/*
 * Runs a screenshot window that pauses the game while it is open, fills a resolution list bounded
 * by the GPU texture limit, and mirrors camera and post-effect settings between its sliders and
 * the static VFScreenshot state. Opening loads VFScreenshot values into the sliders. Each
 * _OnUpdate then runs Determine to write slider values back, checks Escape, pulses the capture
 * label and applies Ctrl or Alt scroll hotkeys that step yaw and pitch. The capture buttons read
 * the chosen resolution, hide the cursor and start a VFScreenshot capture; its success dialog
 * sends the main camera back to the screen. With the window closed, Determine resets the shared
 * camera offset transform.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Rendering;
using Util;
using static UnityEngine.GraphicsBuffer;

public class UIScreenshotTool : ManualBehaviour
{
    [SerializeField] public CanvasGroup canvasGroup;
    [SerializeField] public UIButton captureButton;
    [SerializeField] public Text captureButtonText;
    [SerializeField] public UIButton exploreButton;
    [SerializeField] public UIButton pauseButton;
    [SerializeField] public UIButton closeButton;
    [SerializeField] public UIButton resetButton;
    [SerializeField] public UIButton hideButton;
    [SerializeField] public UIComboBox resolutionComboBox;
    [SerializeField] public Text resolutionText;
    [SerializeField] public Slider cameraYawSlider;
    [SerializeField] public Slider cameraPitchSlider;
    [SerializeField] public Slider cameraRollSlider;
    [SerializeField] public Slider cameraPanXSlider;
    [SerializeField] public Slider cameraPanYSlider;
    [SerializeField] public Slider cameraPanZSlider;
    [SerializeField] public Slider cameraFovXSlider;
    [SerializeField] public Text cameraYawSliderText;
    [SerializeField] public Text cameraPitchSliderText;
    [SerializeField] public Text cameraRollSliderText;
    [SerializeField] public Text cameraPanXSliderText;
    [SerializeField] public Text cameraPanYSliderText;
    [SerializeField] public Text cameraPanZSliderText;
    [SerializeField] public Text cameraFovXSliderText;
    [SerializeField] public UIToggle cameraFovXToggle;
    [SerializeField] public Toggle atmosBluringToggle;
    [SerializeField] public Slider bloomEffectSlider;
    [SerializeField] public Slider explosureSlider;
    [SerializeField] public Slider contrastSlider;
    [SerializeField] public Text bloomEffectSliderText;
    [SerializeField] public Text explosureSliderText;
    [SerializeField] public Text contrastSliderText;
    [SerializeField] public Text pauseButtonText;
    [SerializeField] public Image pauseButtonIcon;
    [SerializeField] public Image pauseButtonEffect;
    [SerializeField] public Sprite playingSprite;
    [SerializeField] public Sprite pauseSprite;

    /// <summary>
    /// Kept index-aligned with resolutionComboBox.Items. _add_resolution appends to both and
    /// _OnOpen clears both, so a combo box index can be used directly on this list.
    /// </summary>
    public List<IntVector2> resolutions = new List<IntVector2>();

    /// <summary>
    /// Capture size passed by both capture buttons. It keeps this default, or the last value read,
    /// until _get_selected_resolution sees a non-Custom selection with a non-negative index.
    /// </summary>
    public IntVector2 selectedResolution = new IntVector2(1920, 1080);

    public string _tmp_reso_str;
    /// <summary>
    /// These start from SystemInfo.maxTextureSize and a height looked up from it. They then grow to
    /// the largest width and height passed to _add_resolution, so after _OnOpen they hold the
    /// biggest listed size.
    /// </summary>
    public int maxTextureSizeX;
    public int maxTextureSizeY;
    public const int maxTextureSizeMul = 16384*6480;
    /// <summary>
    /// Brightness offset for the capture label, kept by _update_fade between 0 and an upper bound.
    /// fadeDir is its signed speed and flips sign at each bound.
    /// </summary>
    public float fade;
    public float fadeDir;

    /// <summary>
    /// Flipped by the pause button. screenshotCapturing reports it directly, and
    /// screenshotCondition reports it only while the window is closed.
    /// </summary>
    [NonSerialized]
    public bool hideUI;

    /// <summary>
    /// Hotkey cooldown in seconds. It climbs to exactly 1 and is reset to 0 after each step, so yaw
    /// or pitch can change at most once per second.
    /// </summary>
    public float _hotkey_cd;

    public Transform cameraOffsetTrans { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => VFPreload.cameraOffsetTrans; }
    public bool screenshotCapturing { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => hideUI; }
    /// <summary>
    /// False whenever the window is open, otherwise equal to hideUI.
    /// </summary>
    public bool screenshotCondition { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => isOpened ? false : hideUI; }
    public bool isOpened { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => active; }

    public override void _OnCreate()
    {
        // Starts hidden until the window is opened.
        gameObject.SetActive(false);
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
        captureButton.onClick += OnCaptureButtonClick;
        exploreButton.onClick += OnExploreButtonClick;
        pauseButton.onClick += OnPauseButtonClick;
        closeButton.onClick += OnCloseButtonClick;
        resetButton.onClick += OnResetButtonClick;
        hideButton.onClick += OnHideButtonClick;
    }
    
    public override void _OnUnregEvent()
    {
        captureButton.onClick -= OnCaptureButtonClick;
        exploreButton.onClick -= OnExploreButtonClick;
        pauseButton.onClick -= OnPauseButtonClick;
        closeButton.onClick -= OnCloseButtonClick;
        resetButton.onClick -= OnResetButtonClick;
        hideButton.onClick -= OnHideButtonClick;
    }

    public override void _OnOpen()
    {
        // Raised here and cleared in _OnClose, so the game stays fullscreen-paused for as long as
        // the window is open.
        GameMain.isFullscreenPaused = true;

        // Both lists are rebuilt on every open, so entries do not pile up across openings.
        resolutions.Clear();
        resolutionComboBox.Items.Clear();

        maxTextureSizeX = SystemInfo.maxTextureSize;
        maxTextureSizeY = 0;
        // Maps the GPU's largest texture width to a height limit; for example, 32768 gives 4096.
        // Widths not listed leave maxTextureSizeY at 0 until _add_resolution raises it.
        switch (maxTextureSizeX)
        {
            case 131072: maxTextureSizeY = 65536; break;
            case 65536: maxTextureSizeY = 32768; break;
            case 32768: maxTextureSizeY = 4096; break;
            case 16384: maxTextureSizeY = 4096; break;
            case 8192: maxTextureSizeY = 4096; break;
        }
        // Only GPUs above 16384 get sizes derived from their limit, and these are added before the
        // fixed list. With 32768 and 4096 they are 32768x2048, 32768x4096, 16384x2048, 16384x1024,
        // 8192x1024 and 8192x512.
        if (maxTextureSizeX > 16384)
        {
            var max = maxTextureSizeX;
            var max2 = maxTextureSizeY;
            _add_resolution(max, max2 / 2);
            _add_resolution(max, max2);
            _add_resolution(max / 2, max2 / 2);
            _add_resolution(max/2, max2/4);
            _add_resolution(max / 4, max2 / 4);
            _add_resolution(max / 4, max2 / 8);
        }
        // The fixed sizes are appended on every GPU, whatever its limit. Their order fixes the
        // combo box indices that _get_selected_resolution casts to VFScreenshot.Resolution, and
        // the last one is the entry shown in Custom mode.
        _add_resolution(16384, 9216);
        _add_resolution(16384, 10240);
        _add_resolution(12800, 7200);
        _add_resolution(9600, 5400);
        _add_resolution(7680, 4320);
        _add_resolution(7680 / 2, 4320 / 2);
        _add_resolution(7680 / 8, 4320 / 8);
        _add_resolution(6400, 3600);
        _add_resolution(3200, 1800);


        // Ranges are set before _get_camera_settings and _get_postfx_settings load values, because
        // a Slider clamps its value to the current min and max. Yaw and pan span -360..360, pitch
        // -45..45, roll -90..90 and FoV 50..220, all in whole numbers.
        cameraYawSlider.maxValue = 360;
        cameraYawSlider.minValue = -360;
        cameraYawSlider.value = 0;
        cameraYawSlider.wholeNumbers = true;

        cameraPitchSlider.maxValue = 45;
        cameraPitchSlider.minValue = -45;
        cameraPitchSlider.value = 0;
        cameraPitchSlider.wholeNumbers = true;

        cameraRollSlider.maxValue = 90;
        cameraRollSlider.minValue = -90;
        cameraRollSlider.value = 0;
        cameraRollSlider.wholeNumbers = true;

        cameraPanXSlider.maxValue = 360;
        cameraPanXSlider.minValue = -360;
        cameraPanXSlider.value = 0;
        cameraPanXSlider.wholeNumbers = true;

        cameraPanYSlider.maxValue = 360;
        cameraPanYSlider.minValue = -360;
        cameraPanYSlider.value = 0;
        cameraPanYSlider.wholeNumbers = true;

        cameraPanZSlider.maxValue = 360;
        cameraPanZSlider.minValue = -360;
        cameraPanZSlider.value = 0;
        cameraPanZSlider.wholeNumbers = true;

        cameraFovXSlider.maxValue = 220;
        cameraFovXSlider.minValue = 50;
        cameraFovXSlider.value = 100;
        cameraFovXSlider.wholeNumbers = true;

        // This 0..5 range is replaced by _get_postfx_settings, which rescales the bloom slider to
        // -50..920.
        bloomEffectSlider.maxValue = 5;
        bloomEffectSlider.minValue = 0;
        bloomEffectSlider.value = 0;
        bloomEffectSlider.wholeNumbers = false;

        // Exposure and contrast sliders only allow -3..0, so values loaded from VFScreenshot
        // outside that span are clamped.
        explosureSlider.maxValue = 0f;
        explosureSlider.minValue = -3f;
        explosureSlider.value = 0;
        explosureSlider.wholeNumbers = false;

        contrastSlider.maxValue = 0f;
        contrastSlider.minValue = -3f;
        contrastSlider.value = 0;
        contrastSlider.wholeNumbers = false;

        // Post effects, camera values and button labels are loaded last, once every range is in
        // place.
        _get_postfx_settings();
        _get_camera_settings();
        _update_buttons();
    }

    public override void _OnClose()
    {
        GameMain.isFullscreenPaused = false;
    }

    /// <summary>
    /// Determine runs first so this frame's slider positions reach VFScreenshot. _hotkeys runs last
    /// and writes stepped yaw and pitch into the sliders, which the next Determine reads back.
    /// </summary>
    public override void _OnUpdate()
    {
        Determine();
        if(isOpened)
        {
            _determine_close();
        }
        _update_fade();
        _hotkeys();
    }

    public void OnCaptureButtonClick(int obj)
    {
        // Refreshes selectedResolution from the combo box before it is handed to Capture.
        _get_selected_resolution();

        // Capture may return null. In that case no handler is attached and no capture is started.
        var res = VFScreenshot.Capture(selectedResolution.x, selectedResolution.y, Define.PackageDataFolder + "/Screenshot", null,"DP");
        
        // The cursor is closed before capturing; the dialog's close handler opens it again.
        UICursor.Close();

        if (res != null)
        {
            // The handler is attached before StartCapture so the success callback already has a
            // listener when the capture finishes. The message shows only the file name, so a path
            // ending in shot.png is displayed as .../shot.png.
            res.onSuccess += (t2d, path) =>
            {
                UICommonDialog.ShowDialog(new UICommonDialog.Data
                {
                    showClose = true,
                    message = "UISSTool_SaveSuccess".Translate() + "\".../" + (System.IO.Path.GetFileName(path) ?? "null") + "\"",
                    onOverrideClose = ()=>
                    {
                        // Closing the dialog clears Camera.main.targetTexture so the main camera
                        // draws to the screen again, then restores the cursor.
                        _this2screenRT();
                        UICursor.Open();
                    },
                    noOptions = false,
                    yesText = "打开",
                    onYes = () =>
                    {
                        // Any exception from resetting the camera target or opening the folder is
                        // shown in a message box instead of escaping the dialog callback.
                        try
                        {
                            _this2screenRT();
                            FolderOpener.FolderOpen(System.IO.Path.GetDirectoryName(path));
                        } catch(Exception e) 
                        {
                            UIMessageBox.Show("UIFileBrowser_Error".Translate(), e.ToString(), "确定".Translate(), 0);
                        }
                    }
                });
            };

            res.StartCapture();
        }

        
    }

    public void OnExploreButtonClick(int obj)
    {
        // Follows the same flow as OnCaptureButtonClick; only the Capture call differs, passing
        // just the size and the folder.
        _get_selected_resolution();

        var res = VFScreenshot.Capture(selectedResolution.x, selectedResolution.y, Define.PackageDataFolder + "/Screenshot");

        UICursor.Close();

        if (res != null)
        {
            res.onSuccess += (t2d, path) =>
            {
                UICommonDialog.ShowDialog(new UICommonDialog.Data
                {
                    showClose = true,
                    message = "UISSTool_SaveSuccess".Translate() + "\".../" + (System.IO.Path.GetFileName(path) ?? "null") + "\"",
                    onOverrideClose = () =>
                    {
                        _this2screenRT();
                        UICursor.Open();
                    },
                    noOptions = false,
                    yesText = "打开",
                    onYes = () =>
                    {
                        try
                        {
                            _this2screenRT();
                            FolderOpener.FolderOpen(System.IO.Path.GetDirectoryName(path));
                        }
                        catch (Exception e)
                        {
                            UIMessageBox.Show("UIFileBrowser_Error".Translate(), e.ToString(), "确定".Translate(), 0);
                        }
                    }
                });
            };

            res.StartCapture();
        }
    }

    public void OnPauseButtonClick(int obj)
    {
        // Toggles hideUI and refreshes the pause button so its text, icon and effect match the new
        // state.
        hideUI = !hideUI;
        _update_buttons();
    }

    public void OnCloseButtonClick(int obj)
    {
        _Close();
    }

    public void OnResetButtonClick(int obj)
    {
        // Reinitialises VFScreenshot, then reloads both setting groups into the sliders. Without
        // the reload, the next Determine would write the old slider positions back over the reset
        // values.
        VFScreenshot.Init();
        _get_postfx_settings();
        _get_camera_settings();
        _update_buttons();
    }

    public void OnHideButtonClick(int obj)
    {
        // Toggles cursor visibility; _update_buttons then swaps the hide button's tip text to
        // match.
        UICursor.visible = !UICursor.visible;
        _update_buttons();
    }

    /// <summary>
    /// Appends a size to the list and a "w x h" label to the combo box, both scaled by s, and
    /// raises the stored maxima. For example, (7680 / 8, 4320 / 8) adds 960x540, labelled 960 x
    /// 540.
    /// </summary>
    public void _add_resolution(int w, int h, int s=1)
    {
        resolutions.Add(new IntVector2(w * s, h * s));
        resolutionComboBox.Items.Add((w*s) + " x " + (h * s));

        maxTextureSizeX = Math.Max(w * s, maxTextureSizeX);
        maxTextureSizeY = Math.Max(h * s, maxTextureSizeY);
    }

    public void _update_fade()
    {
        // The upper bound is 0.30 when the game's autoPauseBlurEffect is true, and 0.45 otherwise,
        // including when GameMain.instance is null.
        var blurInPause = GameMain.instance?.autoPauseBlurEffect is bool v && v;
        // fade moves at 2.33 times fadeDir per second. At either bound it is clamped and fadeDir
        // is turned to point back inward, so fade bounces between 0 and the upper bound.
        fade += fadeDir * Time.deltaTime * 2.33f;
        if (fade > (blurInPause ? 0.30f : 0.45f))
        {
            fade = (blurInPause ? 0.30f : 0.45f);
            if (fadeDir > 0) fadeDir *= -1;
        }
        if (fade < 0f)
        {
            fade = 0f;
            if (fadeDir < 0) fadeDir *= -1;
        }

        var c = captureButtonText.color;
        // Only the alpha changes: 0.475 plus twice fade, so fade 0.2 gives 0.875.
        captureButtonText.color = new Color(c.r, c.g, c.b, 0.475f + fade * 2);
    }

    /// <summary>
    /// In Custom mode, whether already set or forced by force_update, the combo box is moved to the
    /// last entry and selectedResolution is left as it was. Otherwise the combo box index is cast
    /// into VFScreenshot.selectReso, so the enum order must match the list order, and the list
    /// entry at that index becomes selectedResolution. A negative index leaves selectedResolution
    /// unchanged.
    /// </summary>
    public void _get_selected_resolution(bool force_update=false)
    {
        if(force_update) VFScreenshot.selectReso = VFScreenshot.Resolution.Custom;

        var bindex = resolutionComboBox.itemIndex;
        var index = VFScreenshot.selectReso == VFScreenshot.Resolution.Custom ?
            resolutions.Count - 1 : bindex;
        // RefreshItems is only called when the shown index was changed here.
        if(bindex != index)
        {
            resolutionComboBox.itemIndex = index;
            resolutionComboBox.RefreshItems();
        }
        if(VFScreenshot.selectReso != VFScreenshot.Resolution.Custom)
            VFScreenshot.selectReso = (VFScreenshot.Resolution)index;

        if (VFScreenshot.selectReso != VFScreenshot.Resolution.Custom && index >= 0)
            selectedResolution = resolutions[index];
    }

    /// <summary>
    /// Asks VFScreenshot to refresh its camera fields, then copies each into its slider and label.
    /// Each label keeps its text before the first ':' and replaces the rest, so "Yaw:12" with yaw
    /// 30 becomes "Yaw:30".
    /// </summary>
    public void _get_camera_settings()
    {
        VFScreenshot.GetCameraSetting();

        cameraYawSlider.value = VFScreenshot.selectYaw;
        cameraYawSliderText.text = cameraYawSliderText.text.Split(':')[0] + ":" + VFScreenshot.selectYaw.ToString();
        cameraPitchSlider.value = VFScreenshot.selectPitch;
        cameraPitchSliderText.text = cameraPitchSliderText.text.Split(':')[0] + ":" + VFScreenshot.selectPitch.ToString();
        cameraRollSlider.value = VFScreenshot.selectRoll;
        cameraRollSliderText.text = cameraRollSliderText.text.Split(':')[0] + ":" + VFScreenshot.selectRoll.ToString();

        cameraPanXSlider.value = VFScreenshot.selectCamOffset.x;
        cameraPanXSliderText.text = cameraPanXSliderText.text.Split(':')[0] + ":" + VFScreenshot.selectCamOffset.x.ToString();
        cameraPanYSlider.value = VFScreenshot.selectCamOffset.y;
        cameraPanYSliderText.text = cameraPanYSliderText.text.Split(':')[0] + ":" + VFScreenshot.selectCamOffset.y.ToString();
        cameraPanZSlider.value = VFScreenshot.selectCamOffset.z;
        cameraPanZSliderText.text = cameraPanZSliderText.text.Split(':')[0] + ":" + VFScreenshot.selectCamOffset.z.ToString();

        cameraFovXSlider.value = VFScreenshot.selectFov;
        cameraFovXSliderText.text = cameraFovXSliderText.text.Split(':')[0] + ":" + VFScreenshot.selectFov.ToString();

        cameraFovXToggle.on = VFScreenshot.toggle_autofov;
    }

    public void _get_postfx_settings()
    {
        VFScreenshot.GetPostFXSetting();

        atmosBluringToggle.isOn = VFScreenshot.postfx_atmosBluring;

        // The bloom slider ends with a whole-number range of -50..920 holding the stored bloom
        // value times 10000. For example, 0.0235 becomes 235, and the label shows (int)(235 / 10)
        // / 1000.0 = 0.023. Determine maps it back by multiplying by 0.0001.
        bloomEffectSlider.maxValue = 1;
        bloomEffectSlider.minValue = 0;
        bloomEffectSlider.value = VFScreenshot.postfx_bloomEffectValue;
        bloomEffectSlider.wholeNumbers = true;
        bloomEffectSlider.value = 0;
        bloomEffectSlider.maxValue = 920;
        bloomEffectSlider.minValue = -50;
        bloomEffectSlider.value = (float)(VFScreenshot.postfx_bloomEffectValue * 10000.0);
        bloomEffectSlider.wholeNumbers = true;
        bloomEffectSliderText.text = bloomEffectSliderText.text.Split(':')[0] + ":" + (int)(bloomEffectSlider.value / 10) / 1000.0;

        // Exposure and contrast labels truncate toward zero to one decimal: -1.37 gives
        // (int)(-13.7) = -13, shown as -1.3.
        explosureSlider.value = VFScreenshot.postfx_explosureValue;
        explosureSliderText.text = explosureSliderText.text.Split(':')[0] + ":" + (int)(explosureSlider.value * 10f) / 10.0;

        contrastSlider.value = VFScreenshot.postfx_contrastValue;
        contrastSliderText.text = contrastSliderText.text.Split(':')[0] + ":" + (int)(contrastSlider.value * 10f) / 10.0;
    }

    public void _update_buttons()
    {
        // The label suffix and the icon follow hideUI. With hideUI false they use the first word,
        // pauseSprite, a tinted colour and the effect image. With it true they use the second
        // word, playingSprite and white.
        pauseButtonText.text = "摄像机视角可拖动：" + (!hideUI ? "开" : "关");
        pauseButtonIcon.sprite = hideUI ? playingSprite : pauseSprite;
        pauseButtonIcon.color = hideUI ? Color.white : new Color(0.9529f, 0.5647f, 0.3f);
        pauseButtonEffect.enabled = !hideUI;
        // The tip text is chosen from cursor visibility, so this must run after UICursor.visible
        // is toggled.
        hideButton.tips.tipText = (UICursor.visible == false ? "显示光标" : "隐藏光标");
    }

    /// <summary>
    /// 打开关闭界面
    /// </summary>
    public void _determine_close()
    {
        // UseEscape marks the press as used, so other code checking escUsed does not act on the
        // same Escape.
        if (VFInput.escape && VFInput.escUsed == false)
        {
            VFInput.UseEscape();
            _Close();
        }
    }

    /// <summary>
    /// While closed, every call puts the shared camera offset transform back to unit scale at the
    /// origin with no rotation. While open, slider values are cast to int into VFScreenshot and
    /// applied with SetCameraSetting, and the pan sliders take back the stored offsets. The label
    /// refresh and post-effect sync below run in both states. Any exception is logged through
    /// UILoger and skips the rest of that call.
    /// </summary>
    public void Determine()
    {
        try
        {
            if(!isOpened)
            {
                cameraOffsetTrans.localScale = Vector3.one;
                cameraOffsetTrans.position = Vector3.zero;
                cameraOffsetTrans.rotation = Quaternion.identity;
            }
            else
            {
                VFScreenshot.selectYaw = (int)cameraYawSlider.value;
                VFScreenshot.selectPitch = (int)cameraPitchSlider.value;
                VFScreenshot.selectRoll = (int)cameraRollSlider.value;

                VFScreenshot.selectCamOffset.x = (int)cameraPanXSlider.value;
                VFScreenshot.selectCamOffset.y = (int)cameraPanYSlider.value;
                VFScreenshot.selectCamOffset.z = (int)cameraPanZSlider.value;
                // 数值可能会超出可调整范围需要更新
                cameraPanXSlider.value = VFScreenshot.selectCamOffset.x;
                cameraPanYSlider.value = VFScreenshot.selectCamOffset.y;
                cameraPanZSlider.value = VFScreenshot.selectCamOffset.z;


                VFScreenshot.selectFov = (int)cameraFovXSlider.value;
                VFScreenshot.toggle_autofov = cameraFovXToggle.on;

                VFScreenshot.SetCameraSetting();

                // This is a chained assignment: the three VFPostFXManager flags all take
                // VFScreenshot.toggle_postfx, and the same value is stored back into it.
                VFScreenshot.toggle_postfx = VF_V5.PostFX.VFPostFXManager.enableScreenEffect =
                    VF_V5.PostFX.VFPostFXManager.enableBloomEffect =
                    VF_V5.PostFX.VFPostFXManager.enableHSVTone = VFScreenshot.toggle_postfx;
            }

            {
                // Rewrites the FoV label as a translated heading with two values derived from the
                // slider: value * 0.5 * 9 / 16 and value * 0.5. A slider at 100 shows (28.1,
                // 50.0).
                var last = cameraFovXSliderText.text.Split(':')[1];
                if (last != cameraFovXSlider.value.ToString()) cameraFovXSliderText.text = "UISSTool_FoVY".Translate() + ": (" +
                        (cameraFovXSlider.value*0.5*9.0/16.0).ToString("0.0") + ", " +
                        (cameraFovXSlider.value*0.5).ToString("0.0") + ")";
            }
            {
                // Each of these labels is rewritten only when the text after ':' differs from the
                // slider's current value string.
                var last = cameraYawSliderText.text.Split(':')[1];
                if (last != cameraYawSlider.value.ToString()) cameraYawSliderText.text = cameraYawSliderText.text.Split(':')[0] + ":" + cameraYawSlider.value.ToString();
            }
            {
                var last = cameraPitchSliderText.text.Split(':')[1];
                if (last != cameraPitchSlider.value.ToString()) cameraPitchSliderText.text = cameraPitchSliderText.text.Split(':')[0] + ":" + cameraPitchSlider.value.ToString();
            }
            {
                var last = cameraRollSliderText.text.Split(':')[1];
                if (last != cameraRollSlider.value.ToString()) cameraRollSliderText.text = cameraRollSliderText.text.Split(':')[0] + ":" + cameraRollSlider.value.ToString();
            }
            {
                var last = cameraPanXSliderText.text.Split(':')[1];
                if (last != cameraPanXSlider.value.ToString()) cameraPanXSliderText.text = cameraPanXSliderText.text.Split(':')[0] + ":" + cameraPanXSlider.value.ToString();
            }
            {
                var last = cameraPanYSliderText.text.Split(':')[1];
                if (last != cameraPanYSlider.value.ToString()) cameraPanYSliderText.text = cameraPanYSliderText.text.Split(':')[0] + ":" + cameraPanYSlider.value.ToString();
            }
            {
                var last = cameraPanZSliderText.text.Split(':')[1];
                if (last != cameraPanZSlider.value.ToString()) cameraPanZSliderText.text = cameraPanZSliderText.text.Split(':')[0] + ":" + cameraPanZSlider.value.ToString();
            }


            // Atmosphere blur is written from the toggle into both VFScreenshot and
            // VFPostFXManager.
            VFScreenshot.postfx_atmosBluring = VF_V5.PostFX.VFPostFXManager.atmosBluring = atmosBluringToggle.isOn;

            // Slider units are ten-thousandths, matching the x10000 scale applied when
            // _get_postfx_settings loads the value.
            VFScreenshot.postfx_bloomEffectValue = bloomEffectSlider.value * 0.0001f;
            {
                var last = bloomEffectSliderText.text.Split(':')[1].ToFloat();
                if (last != (int)(bloomEffectSlider.value / 10) / 1000.0) bloomEffectSliderText.text =
                        bloomEffectSliderText.text.Split(':')[0] + ":" + (int)(bloomEffectSlider.value / 10)/1000.0;
            }

            VFScreenshot.postfx_explosureValue = explosureSlider.value;
            
            {
                var last = explosureSliderText.text.Split(':')[1].ToFloat();
                if (last != (int)(explosureSlider.value * 10f) / 10.0) explosureSliderText.text =
                        explosureSliderText.text.Split(':')[0] + ":" + (int)(explosureSlider.value * 10) / 10.0;
            }


            VFScreenshot.postfx_contrastValue = contrastSlider.value;
            {
                var last = contrastSliderText.text.Split(':')[1].ToFloat();
                if (last != (int)(contrastSlider.value * 10f) / 10.0) contrastSliderText.text =
                        contrastSliderText.text.Split(':')[0] + ":" + (int)(contrastSlider.value * 10) / 10.0;
            }


        } catch (Exception e)
        {
            global::Utils.UILoger.Error("UIScreenshotTool.Determine::" + e);
        }
    }

    public void _hotkeys()
    {
        // The cooldown advances even when the overlay canvas is hidden and the hotkeys are
        // ignored.
        if (_hotkey_cd < 1f) _hotkey_cd = Mathf.Clamp01(_hotkey_cd + Time.deltaTime);
        if (UIRoot.instance.overlayCanvas.activeSelf == false) return;
        // Ctrl is checked first, so with Ctrl and Alt both held only yaw changes. Neither hotkey
        // acts while text input is active.
        if (VFInput._functionOn(EFunctionKey.FUNCTION_KEY_CTRL) && VFInput.inText == false)
        {
            if (VFInput.reverseDelta != 0 && _hotkey_cd == 1f)
            {
                _hotkey_cd = 0f;
                // Clears input axes for the rest of the frame once a scroll step has been taken.
                Input.ResetInputAxes();
                var del = VFInput.reverseDelta > 0;
                if (del)
                {
                    // A positive scroll lowers yaw by 5, and otherwise raises it by 5, keeping it
                    // in 0..359. From 0, a lower step gives -5 % 360 = -5, which becomes 355.
                    VFScreenshot.selectYaw = (VFScreenshot.selectYaw - 5) % 360;
                    if (VFScreenshot.selectYaw < 0) VFScreenshot.selectYaw += 360;
                }
                else
                {
                    VFScreenshot.selectYaw = (VFScreenshot.selectYaw + 5) % 360;
                    if (VFScreenshot.selectYaw < 0) VFScreenshot.selectYaw += 360;
                }
            }
        } else if (VFInput._functionOn(EFunctionKey.FUNCTION_KEY_ALT) && VFInput.inText == false)
        {
            if (VFInput.reverseDelta != 0 && _hotkey_cd == 1f)
            {
                _hotkey_cd = 0f;
                Input.ResetInputAxes();
                var del = VFInput.reverseDelta > 0;
                if (del)
                {
                    VFScreenshot.selectPitch = (VFScreenshot.selectPitch - 5) % 360;
                    if (VFScreenshot.selectPitch < 0) VFScreenshot.selectPitch += 360;
                }
                else
                {
                    VFScreenshot.selectPitch = (VFScreenshot.selectPitch + 5) % 360;
                    if (VFScreenshot.selectPitch < 0) VFScreenshot.selectPitch += 360;
                }
            }
        }
        // The sliders are set on every call, whether or not a hotkey fired. Pitch is shifted into
        // -180..179 for its slider: 355 becomes (535 % 360) - 180 = -5. The slider's own -45..45
        // range then clamps larger magnitudes.
        cameraYawSlider.value = VFScreenshot.selectYaw;
        cameraPitchSlider.value = (VFScreenshot.selectPitch + 180) % 360 - 180;
    }

    // the main camera renders to the screen again
    public void _this2screenRT()
    {
        if (Camera.main != null) Camera.main.targetTexture = null;
    }
}
