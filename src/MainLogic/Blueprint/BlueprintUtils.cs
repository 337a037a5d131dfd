using System.Linq;

// Helpers over blueprints: counting buildings, loading a blueprint into the paste tool, and the fields it carries.
public static class BlueprintUtils
{
	// an external field file (one from the workshop) is named "<workshop id>_<name>"
	public static bool ParseExternalFieldFileName(string fileName, out ulong workshopId, out string name)
	{
		int split = fileName == null ? -1 : fileName.IndexOf('_');
		name = split < 0 ? null : fileName.Substring(split + 1);
		workshopId = 0;
		// "123_Belts" gives 123 and "Belts". No '_', or a leading '_', returns false.
		return split > 0 && ulong.TryParse(fileName.Substring(0, split), out workshopId);
	}

	public static int CalculateBuildingCount(int[] data)
	{
		// Three ints per building; a partial trailing triple is dropped, so 10 ints give 3.
		return data.Length / 3;
	}

	// loads a blueprint into the player's paste tool; false when it has no building or more than the limit
	public static bool LoadBlueprintToPasteTool(Player player, bool onlyFacility, BlueprintData blueprint)
	{
		if (blueprint.buildingCount <= 0 || blueprint.buildingCount > blueprint.maxBuildCount)
		{
			return false;
		}
		player.controller.blueprintPasteTool.blueprint = blueprint;
		player.controller.blueprintPasteTool.onlyFacility = onlyFacility;
		return true;
	}

	// the package that a facility-only paste draws from: the main player's package as it is now
	public static bool SetResPackageToBlueprint(BlueprintData blueprint)
	{
		Player player = GameMain.mainPlayer;
		// Array.CopyTo throws unless fakePackage's grids are at least as long as the package's.
		player.package.grids.CopyTo(player.controller.fakePackage.grids, 0);
		return true;
	}

	public static void AddBlueprintField(BlueprintData blueprint, int fieldValue)
	{
		// Append builds a new array on each call.
		blueprint.fields = blueprint.fields.Append(fieldValue).ToArray();
	}

	// the lowest field index that the buffer's fields (5 bytes each: kind, index) leave free; full when none is below the limit
	public static unsafe void GenerateNonceField(byte* buffer, int offset, out int fieldIndex, out bool isFull)
	{
		for (fieldIndex = 0; fieldIndex < UIBlueprintInspector.kMaxFieldCount; fieldIndex++)
		{
			bool used = false;
			for (int i = 0; i < offset; i += 5)
			{
				// Reads the int index after each kind byte. With fields 0 and 1 in the buffer, 2
				// comes back.
				used |= *(int*)(buffer + i + 1) == fieldIndex;
			}
			if (!used)
			{
				isFull = false;
				return;
			}
		}
		fieldIndex = -1;
		isFull = true;
	}
}
