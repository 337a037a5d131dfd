// The table-view prefabs of the game's UI kit that ResManager makes.
public enum UZTableView
{
	TableGroup
}
