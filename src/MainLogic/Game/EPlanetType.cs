/// <summary>
/// A planet's surface type; None, the first member, is the field's default.
/// </summary>
public enum EPlanetType
{
	None,
	Volcano,
	Ocean,
	Desert,
	Ice,
	Gas
}
