// A signal of the game. Signal ids fall into sets (items, recipes, techs, the signals proper), each masked by its
// base id; here only those masks, which the blueprint inspector counts.
public class SignalProto
{
	public static readonly int[] setMask = { 0, 20000, 40000, 60000 };
}
