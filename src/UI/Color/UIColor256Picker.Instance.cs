public partial class UIColor256Picker
{
	// the created picker, which Popup, Close and isOpened work on
	public static UIColor256Picker _instance
	{
		// Looked up again on every read rather than cached here.
		get
		{
			TryGetSingleton(out UIColor256Picker picker);
			return picker;
		}
	}
}
