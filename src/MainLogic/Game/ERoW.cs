// named only by `using static ERoW;` (UISectorGraph, UISignalTagPicker), which imports none of its members
public enum ERoW
{
}
