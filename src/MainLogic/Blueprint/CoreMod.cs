// The mod core that the blueprint UI defers to: its instance (none unless a mod loads), the custom UI that stands in
// for the inspector's quit, save and use buttons, and the clipboard's temporary storage.
public class CoreMod
{
	public class TempStorage
	{
		public string TempStorageFileName;

		public void ClearAll()
		{
			TempStorageFileName = null;
		}
	}

	public static CoreMod _instance;

	public static TempStorage ClipboardTempStorage = new TempStorage();

	public object customUI;
}
