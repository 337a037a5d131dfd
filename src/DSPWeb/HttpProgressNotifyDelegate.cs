/*
 * Callback signature that passes a progress value as a single float.
 */
namespace DSPWeb
{
	public delegate void HttpProgressNotifyDelegate(float progress);
}
