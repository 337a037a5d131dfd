// Stands in for the game's blueprint copy tool (the build tool that selects a planet's buildings into a blueprint and
// switches to pasting): it keeps the layout it is handed and turns pasting on and off through the paste tool. While
// the player uses it, selecting an area on the planet, the pointer is over its edit area (VFInput.inEditorArea).
public class BuildTool_BlueprintCopy
{
	public int currentLayout;

	public BuildTool_BlueprintPaste pasteTool;

	// pasting is on
	public bool active
	{
		get { return pasteTool.active; }
	}

	public bool BeginPaste()
	{
		pasteTool.active = pasteTool.blueprint != null;
		return pasteTool.active;
	}

	public void EndPaste()
	{
		pasteTool.active = false;
	}

	public void _OnOpen()
	{
		VFInput.inEditorArea = true;
	}

	public void _OnClose()
	{
		VFInput.inEditorArea = false;
	}
}
