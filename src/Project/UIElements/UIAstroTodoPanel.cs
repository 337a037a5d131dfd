using UnityEngine;
using UnityEngine.UI;

public class UIAstroTodoPanel : ManualBehaviour
{
    [SerializeField]
    public RectTransform reminderTextRectTrans;
    [SerializeField]
    public RectTransform planetDetailBlackBgTrans;
    [SerializeField]
    public RectTransform pickerParentTrans;
    [SerializeField]
    public RectTransform signalTagPickerRectTrans;
    [SerializeField]
    public Text reminderText;
    [SerializeField]
    public Image reminderCheckBoxImage;
    [SerializeField]
    public UIButton reminderButton;
    [SerializeField]
    public InputField todoInputField;
    [SerializeField]
    public UISmartInputField todoSmartInputField;
    [SerializeField]
    public Sprite checkBoxOffSprite;
    [SerializeField]
    public Sprite checkBoxOnSprite;
    public int astroId;
    public GameData gameData;
    public TodoModule todo;
    /// <summary>
    /// Two flags named for delaying a material refresh and a label update.
    /// </summary>
    public bool delaySetMaterialDirty;
    public bool delayLabelUpdate;
}
