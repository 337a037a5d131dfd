using UnityEngine;

// The game's UI resources: the sprite sets that the UI draws with. The game loads them from its assets; here each is a
// blank placeholder sprite (nothing is drawn), named after its set and index.
public class UIRes
{
	public static UIRes instance = new UIRes();

	public Sprite[] frameworkSprites = Blank("framework", 64);

	public Sprite[] iconSpecialSprites = Blank("icon special", 8);

	static Sprite[] Blank(string set, int count)
	{
		Sprite[] sprites = new Sprite[count];
		for (int i = 0; i < count; i++)
		{
			// Each sprite gets its own 1x1 texture, so 64 framework sprites make 64 textures when
			// UIRes is first used.
			sprites[i] = Sprite.Create(new Texture2D(1, 1), new Rect(0f, 0f, 1f, 1f), Vector2.zero);
			sprites[i].name = set + " " + i;
		}
		return sprites;
	}
}
