/// <summary>
/// Pi as a float constant, for float maths without casting the double Math.PI.
/// </summary>
public static class MyConstant
{
	public const float PI = 3.1415927f;
}
