// A signal: a sign to show on a building or a blueprint. A signal's ID is its place in the set; 0 is none.
public class SignalProto : Proto
{
	public int IconIndex;

	public static SignalProto[] set = LoadSet<SignalProto>("Signal", (proto, values) => proto.IconIndex = int.Parse(values[1]));

	public static SignalProto[] setWithoutNone = set[1..];

	// signal ids fall into sets (items, recipes, techs, the signals proper), each masked by its base id
	public static readonly int[] setMask = { 0, 20000, 40000, 60000 };
}
