/*
 * A tile in the blueprint browser's grid that stands for a sub-folder, the `..` entry or one
 * blueprint file. The browser places it with SetItemLayout, which stores its path, name and kind.
 * For files the browser then calls SetThumbnailLayout(BlueprintData) with the header read from the
 * file, which shows the thumbnail, the short text and up to five item icons. Clicks go through
 * OnThisClick, which compares the running time counter (advanced in _OnUpdate) with lastClickTime
 * to tell a single click from a double click. A single click selects the tile through the browser;
 * a double click enters a folder, goes up a level or opens the file.
 */
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Logic.Sound;
using Localize;

public class UIBlueprintFileItem : ManualBehaviour
{
    [SerializeField]
    public UIBlueprintBrowser browser;
    [SerializeField]
    public RectTransform rectTrans;
    [SerializeField]
    public UIButton uibutton;
    [SerializeField]
    public Button button;
    [SerializeField]
    public Image bgImage;
    [SerializeField]
    public Text shortText;
    [SerializeField]
    public Image iconImage0;
    [SerializeField]
    public Image iconImage1;
    [SerializeField]
    public Image iconImage2;
    [SerializeField]
    public Image iconImage3;
    [SerializeField]
    public Image iconImage4;
    [SerializeField]
    public Sprite fileSprite;
    [SerializeField]
    public Sprite folderSprite;
    [SerializeField]
    public Sprite fileSpriteGrey;
    [SerializeField]
    public Sprite folderSpriteGrey;

    public bool isDirectory;
    public string fullPath;
    public string shortName;
    public int iconId0;
    public int iconId1;
    public int iconId2;
    public int iconId3;
    public int iconId4;

    /// <summary>
    /// The setter puts value / 100 * 100 in x and value % 100 in y, and the getter adds them back,
    /// so 250 becomes (200, 50) and reads back as 250. The browser later overwrites
    /// anchoredPosition with the real grid spot.
    /// </summary>
    public int position
    {
        get { return (int)rectTrans.localPosition.x + (int)rectTrans.localPosition.y; }
        set { rectTrans.localPosition = new Vector3((value / 100) * 100, (value % 100), 0); }
    }

    /// <summary>
    /// These are the grid metrics the browser uses for placement. Tile index 9 is column 1 and row
    /// 1, which gives x = 10 + 1 * 110 = 120 and y = -(10 + 1 * 120) = -130.
    /// </summary>
    public const int kMargin = 10;
    public const int kWidth = 100;
    public const int kHeight = 110;
    public const int kColCount = 8;

    /// <summary>
    /// This field is static and shared by every tile. SetIconsLayout replaces it with whichever
    /// blueprint it was last given.
    /// </summary>
    public static BlueprintData _tmp_header_bp = BlueprintData.CreateInstance();
    public static string[] splitter = new string[] { "\n", "\t" };

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void _OnCreate()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void _OnDestroy()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override bool _OnInit()
    {
        // This resets the tile to position 0 with no path. With a null name and isDirectory false,
        // SetThumbnailLayout(string) leaves the visuals untouched.
        SetItemLayout(0, false, null, null);
        fileSprite = UIRes.instance.frameworkSprites[(2 - 1) * 8 + 6];
        folderSprite = UIRes.instance.frameworkSprites[(2 - 1) * 8 + 7];
        fileSpriteGrey = UIRes.instance.frameworkSprites[(2 - 1) * 8 + 6];
        folderSpriteGrey = UIRes.instance.frameworkSprites[(2 - 1) * 8 + 7];
        return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void _OnFree()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void _OnRegEvent()
    {
        // The listener is added here and removed in _OnUnregEvent, so each registration gives
        // exactly one click handler.
        button.onClick.AddListener(OnThisClick);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void _OnUnregEvent()
    {
        button.onClick.RemoveListener(OnThisClick);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void _OnOpen()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void _OnClose()
    {
    }

    /// <summary>
    /// time only grows while the browser calls _Update on this tile. A single click sets
    /// lastClickTime to time + 0.3.
    /// </summary>
    public float time = 0;
    public float lastClickTime = 0;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void _OnUpdate()
    {
        // Once time runs more than 0.12 s past lastClickTime, the highlight is dropped and
        // lastClickTime goes back to 0. After a click this happens about 0.42 s later.
        if (time > lastClickTime && time - lastClickTime > 0.12f)
        {
            lastClickTime = 0;
            uibutton.SetSelected(false);
        }
        time += Time.deltaTime;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public int SetItemLayout(int index, bool isdir, string path, string shortname)
    {
        // The index is returned unchanged; the browser adds 1 to it to get the next free slot.
        position = index;
        isDirectory = isdir;
        fullPath = path;
        shortName = shortname;
        // Only folder and `..` tiles are changed here. A file tile keeps its old look until the
        // browser passes the file's header to the BlueprintData overload.
        SetThumbnailLayout(shortName);
        return index;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetThumbnailLayout(BlueprintData blueprint)
    {
        // A null blueprint gives a blank tile showing "?" with all five icons hidden.
        if (blueprint != null)
        {
            bgImage.sprite = blueprint.thumbnail;
            bgImage.color = Color.white;
            shortText.text = blueprint.shortDesc;
            SetIconsLayout(blueprint);
        }
        else
        {
            bgImage.sprite = null;
            bgImage.color = Color.clear;
            shortText.text = "?";
            iconImage0.enabled = false;
            iconImage1.enabled = false;
            iconImage2.enabled = false;
            iconImage3.enabled = false;
            iconImage4.enabled = false;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetThumbnailLayout(string foldername)
    {
        // The `..` branch and the folder branch draw the same thing: the folder sprite and the
        // given name, with no icons.
        if (shortName == "..")
        {
            bgImage.sprite = folderSprite;
            bgImage.color = Color.white;
            shortText.text = foldername;
            iconImage0.enabled = false;
            iconImage1.enabled = false;
            iconImage2.enabled = false;
            iconImage3.enabled = false;
            iconImage4.enabled = false;
        }
        else if (isDirectory)
        {
            bgImage.sprite = folderSprite;
            bgImage.color = Color.white;
            shortText.text = foldername;
            iconImage0.enabled = false;
            iconImage1.enabled = false;
            iconImage2.enabled = false;
            iconImage3.enabled = false;
            iconImage4.enabled = false;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetIconsLayout(BlueprintData blueprint)
    {
        // This overwrites the shared static header, so every tile sees the last blueprint laid
        // out.
        _tmp_header_bp = blueprint;
        iconId0 = _tmp_header_bp.icon0;
        iconId1 = _tmp_header_bp.icon1;
        iconId2 = _tmp_header_bp.icon2;
        iconId3 = _tmp_header_bp.icon3;
        iconId4 = _tmp_header_bp.icon4;
        SetImageIcon(iconImage0, iconId0);
        SetImageIcon(iconImage1, iconId1);
        SetImageIcon(iconImage2, iconId2);
        SetImageIcon(iconImage3, iconId3);
        SetImageIcon(iconImage4, iconId4);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetIconRect(RectTransform rct, int x, int y, int w)
    {
        // Icons sit on a 27-pixel pitch (a 24-pixel icon plus a 3-pixel gap), and rows count up
        // from row 4 at the bottom. For x = 2, y = 1, w = 2 this gives position (64, 87) and size
        // 48 x 24.
        rct.localPosition = new Vector2(10 + (x * (24 + 3)), 6 + ((4 - y) * (24 + 3)));
        rct.sizeDelta = new Vector2(w * 24, 24);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetImageIcon(Image image, int icon)
    {
        // An id of 0 or below means the slot is empty, so the image is hidden.
        if (icon > 0)
        {
            image.enabled = true;
            image.sprite = ItemProto.GetItemIcon(icon);
        }
        else
        {
            image.enabled = false;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void OnThisClick()
    {
        uibutton.SetSelected(true);
        // After a single click, lastClickTime is 0.3 s ahead of time, so time - lastClickTime
        // stays below 0.12 for about 0.42 s. For example, a click at 5.0 sets lastClickTime to
        // 5.3; a second click at 5.2 gives -0.1 and counts as a double click.
        if (time > 0 && time - lastClickTime < 0.12f)
        {
            OnThisDoubleClick();
        }
        else
        {
            // Pushing lastClickTime ahead by 0.3 s widens the double-click window and delays the
            // highlight reset in _OnUpdate.
            lastClickTime = time + 0.3f;

            browser.OnFileItemSelect(this);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void OnThisDoubleClick()
    {
        // Zeroing lastClickTime makes the next click start over as a single click.
        lastClickTime = 0;

        if (isDirectory)
        {
            // The `..` tile goes up through OnBackParentDirClick, which does nothing at the
            // library root. Any other folder is entered by joining its shortName, the folder's own
            // name, to the current folder.
            if (shortName == "..")
            {
                browser.OnBackParentDirClick();
            }
            else
            {
                browser.OnNoticeChangeCurrentDir(shortName);
            }
        }
        else
        {
            browser.OnFileItemDoubleSelect(fullPath);
        }
    }
}
