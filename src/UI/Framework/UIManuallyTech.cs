// The manual's page of a tech; its data is the tech's ID.
public class UIManuallyTech : UIManually
{
	public enum Data
	{
	}

	public UIManuallyTech(Data _data) : base((int)_data)
	{
	}
}
