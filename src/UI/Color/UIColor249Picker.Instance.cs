public partial class UIColor249Picker
{
	// the created picker, which Popup, Close and isOpened work on
	public static UIColor249Picker _instance
	{
		// Looked up again on every read rather than cached here.
		get
		{
			TryGetSingleton(out UIColor249Picker picker);
			return picker;
		}
	}
}
