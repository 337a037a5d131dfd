public class UIComboBox
{
}
