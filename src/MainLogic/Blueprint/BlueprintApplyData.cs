// What a paste applies from its blueprint: the file it came from (the clipboard's temporary storage), kept so that
// the paste's areas can be restored from that file.
public static class BlueprintApplyData
{
	public static string sourceFileName;

	public static bool TrySave()
	{
		sourceFileName = CoreMod.ClipboardTempStorage.TempStorageFileName;
		return sourceFileName != null;
	}

	public static void Clear()
	{
		sourceFileName = null;
	}
}
