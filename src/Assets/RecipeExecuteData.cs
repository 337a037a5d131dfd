/// <summary>
/// Readonly recipe inputs and outputs, held as id and count arrays, with time spends and a
/// productive flag.
/// </summary>
public class RecipeExecuteData
{
	public readonly int[] requires;

	public readonly int[] requireCounts;

	public readonly int[] products;

	public readonly int[] productCounts;

	public readonly int timeSpend;

	public readonly int extraTimeSpend;

	public readonly bool productive;
}
