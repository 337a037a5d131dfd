namespace VF_V5.Texture2D
{
	// Stand-in for the game's icon atlases (textures of packed icons that the icon shaders sample): blank textures
	// of the atlases' number, as nothing is drawn here.
	public static class IconAtlas
	{
		/// <summary>
		/// Side in pixels of every blank atlas: 64×64 RGBA32 is 16 KB before mipmaps.
		/// </summary>
		public const int kSize = 64;

		public static UnityEngine.Texture2D[] Blank(int count)
		{
			UnityEngine.Texture2D[] textures = new UnityEngine.Texture2D[count];
			for (int i = 0; i < count; i++)
			{
				textures[i] = new UnityEngine.Texture2D(kSize, kSize) { name = "blank icon atlas " + i };
			}
			return textures;
		}
	}
}
