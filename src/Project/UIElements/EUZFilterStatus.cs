// A star's or planet's state in a filter result.
public enum EUZFilterStatus
{
	None,
	Show,
	Hide
}
