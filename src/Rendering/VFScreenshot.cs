using System;
using System.IO;
using UnityEngine;
using VF_V5.PostFX;

namespace Rendering
{
	// The game's screenshots: the view that the screenshot tool sets (yaw, pitch, roll and pan of the camera offset, the
	// field of view, the post effects) and captures of the main camera at a size, written as PNG files.
	public static class VFScreenshot
	{
		// an index into the screenshot tool's list of resolutions, or Custom (the size the tool holds)
		public enum Resolution
		{
			/// <summary>
			/// Custom is -1 so it never collides with a list index, which starts at 0.
			/// </summary>
			Custom = -1,
			First = 0
		}

		// a capture of a camera at a size: StartCapture renders it, writes the PNG into the folder and calls onSuccess
		public class CaptureTask
		{
			public int width;

			public int height;

			public string folder;

			public string prefix;

			public Camera camera;

			public event Action<Texture2D, string> onSuccess;

			public void StartCapture()
			{
				RenderTexture rt = new RenderTexture(width, height, 24);
				Texture2D texture = new Texture2D(width, height, TextureFormat.RGB24, false);
				if (camera != null)
				{
					// The camera's own target is restored so it renders where it did before the
					// capture.
					RenderTexture target = camera.targetTexture;
					camera.targetTexture = rt;
					camera.Render();
					camera.targetTexture = target;
					// ReadPixels reads from the active render texture, so rt is made active only
					// for the read and the previous one restored.
					RenderTexture active = RenderTexture.active;
					RenderTexture.active = rt;
					texture.ReadPixels(new Rect(0, 0, width, height), 0, 0);
					texture.Apply();
					RenderTexture.active = active;
				}
				// Only rt is freed; the texture goes to onSuccess, whose handler then owns it.
				UnityEngine.Object.Destroy(rt);
				Directory.CreateDirectory(folder);
				// The time, down to milliseconds, names the file; a prefix is joined to it by an
				// underscore.
				string name = (string.IsNullOrEmpty(prefix) ? "" : prefix + "_") + DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss-fff");
				string path = Path.Combine(folder, name + ".png");
				// A taken name gets -1, then -2 and so on, until the file does not yet exist.
				for (int n = 1; File.Exists(path); n++)
				{
					path = Path.Combine(folder, name + "-" + n + ".png");
				}
				File.WriteAllBytes(path, texture.EncodeToPNG());
				onSuccess?.Invoke(texture, path);
			}
		}

		// the field of view the tool shows, for the camera's vertical field of view
		public const float fovScale = 0.5f * 9f / 16f;

		public static Resolution selectReso;

		public static int selectYaw;

		public static int selectPitch;

		public static int selectRoll;

		public static Vector3 selectCamOffset;

		public static int selectFov;

		public static bool toggle_autofov;

		public static bool toggle_postfx;

		public static bool postfx_atmosBluring;

		public static float postfx_bloomEffectValue;

		public static float postfx_explosureValue;

		public static float postfx_contrastValue;

		static VFScreenshot()
		{
			Init();
		}

		public static void Init()
		{
			selectReso = Resolution.First;
			selectYaw = 0;
			selectPitch = 0;
			selectRoll = 0;
			selectCamOffset = Vector3.zero;
			selectFov = 100;
			toggle_autofov = true;
			toggle_postfx = true;
			postfx_atmosBluring = true;
			postfx_bloomEffectValue = 0f;
			postfx_explosureValue = 0f;
			postfx_contrastValue = 0f;
		}

		// null where the size is no texture the engine can make
		public static CaptureTask Capture(int width, int height, string folder, Camera camera = null, string prefix = "")
		{
			// Rejects sizes below 1 or above the largest texture this device supports.
			if (width < 1 || height < 1 || width > SystemInfo.maxTextureSize || height > SystemInfo.maxTextureSize)
			{
				return null;
			}
			// With no camera given, Camera.main is used, which may itself be null.
			return new CaptureTask { width = width, height = height, folder = folder, prefix = prefix, camera = camera ?? Camera.main };
		}

		// with the automatic field of view, the tool's field of view follows the camera's
		public static void GetCameraSetting()
		{
			if (toggle_autofov && Camera.main != null)
			{
				// The inverse of the scale above: a camera at 60 degrees gives 60 / 0.28125 =
				// 213.3, stored as 213.
				selectFov = Mathf.RoundToInt(Camera.main.fieldOfView / fovScale);
			}
		}

		public static void SetCameraSetting()
		{
			Transform offset = VFPreload.cameraOffsetTrans;
			if (offset != null)
			{
				offset.localPosition = selectCamOffset;
				// Euler applies pitch about x, yaw about y and roll about z.
				offset.localRotation = Quaternion.Euler(selectPitch, selectYaw, selectRoll);
			}
			// The field of view is only pushed to the camera when it is not following it
			// automatically.
			if (!toggle_autofov && Camera.main != null)
			{
				Camera.main.fieldOfView = selectFov * fovScale;
			}
		}

		public static void GetPostFXSetting()
		{
			postfx_atmosBluring = VFPostFXManager.atmosBluring;
			toggle_postfx = VFPostFXManager.enableScreenEffect;
		}
	}
}
