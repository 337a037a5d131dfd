// The reform item's other half: the reform type it shows (-1: none).
public partial class UIBlueprintReformItem
{
	public int _index = -1;
}
