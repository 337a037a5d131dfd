// A kind of mineral vein on the planets.
public class VeinProto : Proto
{
	public int PixelType;

	public static VeinProto[] set = LoadSet<VeinProto>("Vein", (proto, values) => proto.PixelType = int.Parse(values[1]));
}
