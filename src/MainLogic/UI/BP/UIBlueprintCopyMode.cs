// Stands in for the build mode's blueprint copy panel (the game's build UI): selecting all in its header changes
// nothing here.
public class UIBlueprintCopyMode
{
	public void SelectHeaderAll()
	{
	}
}
