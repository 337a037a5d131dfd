/*
 * Callback signature that hands a completed request's Unity DownloadHandler to the receiver.
 */
using UnityEngine.Networking;

namespace DSPWeb
{
	public delegate void HttpRequestSuccessDelegate(DownloadHandler resHandler);
}
