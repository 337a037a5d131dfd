// The build mode's blueprint copy panel: whether its header selects all of the blueprint's kinds of building.
public class UIBlueprintCopyMode
{
	public bool headerAllSelected;

	public void SelectHeaderAll()
	{
		headerAllSelected = true;
	}
}
