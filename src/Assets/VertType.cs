/// <summary>
/// Values are not sequential: V is 3, VN is 6, VNT is 9 and VNTC is 10.
/// </summary>
public enum VertType
{
	V = 3,
	VN = 6,
	VNT = 9,
	VNTC = 10
}
