// How the sector view lays out planet entries: cards in columns, a list of rows, or a disk.
public enum EUISVLayoutStyle
{
	CardStyle,
	ListStyle,
	DiskStyle
}
