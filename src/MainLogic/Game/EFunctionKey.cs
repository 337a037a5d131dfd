/// <summary>
/// Two modifier keys: FUNCTION_KEY_CTRL is 0, so it is the default; FUNCTION_KEY_ALT is 1.
/// </summary>
public enum EFunctionKey
{
	FUNCTION_KEY_CTRL,
	FUNCTION_KEY_ALT
}
