// A technology to research.
public class TechProto : Proto
{
	public int IconId1;

	/// <summary>
	/// values[1] must parse as an int; int.Parse throws otherwise and the type's static setup
	/// fails.
	/// </summary>
	public static TechProto[] set = LoadSet<TechProto>("Tech", (proto, values) => proto.IconId1 = int.Parse(values[1]));
}
