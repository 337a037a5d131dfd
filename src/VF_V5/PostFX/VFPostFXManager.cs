namespace VF_V5.PostFX
{
	// Stands in for the game's post-processing: the switches of its effects, which draw nothing here.
	public static class VFPostFXManager
	{
		/// <summary>
		/// All start on. In this file setting one changes only the flag.
		/// </summary>
		public static bool enableScreenEffect = true;

		public static bool enableBloomEffect = true;

		public static bool enableHSVTone = true;

		public static bool atmosBluring = true;
	}
}
