/*
 * Callback signature for request failures, giving an error type, descriptive text and a numeric
 * code.
 */
namespace DSPWeb
{
	public delegate void HttpRequestErrorDelegate(HTTP_ERROR_TYPE errorType, string errorInfo, int errorCode);
}
