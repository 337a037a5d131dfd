public class UIToggle
{
}
