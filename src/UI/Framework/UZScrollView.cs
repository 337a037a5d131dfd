// The scroll-view prefabs of the game's UI kit that ResManager makes.
public enum UZScrollView
{
	ScrollView
}
