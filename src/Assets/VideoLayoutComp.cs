/*
 * Plain class bundling a VideoPlayer, RawImage, RenderTexture, RectTransform and GameObject, with
 * an inUse flag.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;

public class VideoLayoutComp
{
	public bool inUse;

	public VideoPlayer player;

	public RawImage rawImage;

	public RenderTexture renderTex;

	public RectTransform rectTrans;

	public GameObject go;
}
