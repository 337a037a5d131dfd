// The manual's page of an item; its data is the item's place in ItemProto.set.
public class UIManuallyItem : UIManually
{
	public enum Data
	{
	}

	public UIManuallyItem(Data _data) : base((int)_data)
	{
	}
}
