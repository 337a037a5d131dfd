// The credits as registered: the pages in their rolling order and the thanks
public static class CreditsRegister
{
	public static CreditsEntry[] sorted_entries_
	{
		get
		{
			// The same array object as CreditsEntry.entries, not a copy.
			return CreditsEntry.entries;
		}
	}

	public static CreditsEntry[] thanks_ = CreditsEntry.Load("thanks");
}
