// The manual's page of a recipe; its data is the recipe's ID.
public class UIManuallyRecipe : UIManually
{
	public enum Data
	{
	}

	public UIManuallyRecipe(Data _data) : base((int)_data)
	{
	}
}
