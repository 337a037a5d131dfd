using System.Text;

// What the blueprint browser's views share: each layout's fixed summary icons (five a layout; 0 takes the
// blueprint's own icon, which every layout does here) and a text builder.
public static class BlueprintBrowser
{
	public const int kLayoutCount = 12;

	public static int[] summaryIcons = new int[kLayoutCount * 5];

	public static StringBuilder tmpbuilder = new StringBuilder();
}
