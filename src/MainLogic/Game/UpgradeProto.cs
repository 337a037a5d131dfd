// An upgrade: a research level that raises one of the mecha's or the factory's figures.
public class UpgradeProto : Proto
{
	public int IconIndex;

	public static UpgradeProto[] set = LoadSet<UpgradeProto>("Upgrade", (proto, values) => proto.IconIndex = int.Parse(values[1]));
}
