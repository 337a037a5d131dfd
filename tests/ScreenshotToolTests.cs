using System;
using System.IO;
using System.IO.Compression;
using Rendering;
using UnityEngine;
using Xunit;

public class ScreenshotToolTests
{
	// the screen pixel at the centre of a UI object, or at a fraction of its width
	internal static string At(Component c, float fx = 0.5f)
	{
		RectTransform rt = (RectTransform)c.transform;
		Rect r = rt.rect;
		// The x fraction runs from the rect's left edge, and values above 1 point past its right
		// edge.
		Vector3 p = rt.TransformPoint(new Vector3(r.x + r.width * fx, r.center.y, 0f));
		return "move " + p.x + " " + p.y;
	}

	internal static void Click(Scene scene, Component c)
	{
		scene.Run(At(c));
		scene.Run("down 0");
		scene.Run("up 0");
	}

	static Scene Open()
	{
		// A 16384 texture limit makes 16384 x 9216 the largest listed resolution.
		SystemInfo.maxTextureSize = 16384;
		Scene scene = new Scene();
		scene.Run("screenshot");
		return scene;
	}

	[Fact]
	public void CaptureWritesThePngOfTheChosenResolutionAndTheDialogNamesIt()
	{
		string folder = Path.Combine(Path.GetTempPath(), "screenshot-test-" + Guid.NewGuid().ToString("N"));
		Define.PackageDataFolder = folder;
		Scene scene = Open();
		UIComboBox combo = scene.screenshotTool.resolutionComboBox;
		Assert.Equal(9, combo.Items.Count);
		Assert.Equal(("16384 x 9216", "3200 x 1800"), (combo.Items[0], combo.Items[8]));

		Click(scene, combo);
		// Child 7 is item 6, 960 x 540.
		Click(scene, combo.listTrans.GetChild(7));
		Assert.Equal("960 x 540", combo.textComponent.text);
		Camera.main.backgroundColor = Color.red;
		Click(scene, scene.screenshotTool.captureButton);

		string file = Assert.Single(Directory.GetFiles(Path.Combine(folder, "Screenshot")));
		byte[] png = File.ReadAllBytes(file);
		// In a PNG, width and height are big-endian at bytes 16..19 and 20..23: the 8-byte
		// signature, then IHDR's length and type.
		Assert.Equal((960, 540), (png[16] << 24 | png[17] << 16 | png[18] << 8 | png[19], png[20] << 24 | png[21] << 16 | png[22] << 8 | png[23]));
		// the PNG holds what the camera rendered: its first pixel (after the row's filter byte) is the background's red
		byte[] row = new byte[5];
		// 41 = 16 + 13 IHDR data + 4 CRC + 8 for the next chunk's length and type, so this expects
		// IDAT straight after IHDR.
		new ZLibStream(new MemoryStream(png, 41, png.Length - 41), CompressionMode.Decompress).ReadExactly(row);
		Assert.Equal(new byte[] { 0, 255, 0, 0, 255 }, row);
		Assert.True(scene.commonDialog.active);
		// The message ends with the file's name followed by a closing quote.
		Assert.EndsWith("/" + Path.GetFileName(file) + "\"", scene.commonDialog.messageText.text);

		// the folder is gone when the dialog's yes-button would open it: a message box tells the error
		Directory.Delete(folder, true);
		Click(scene, scene.commonDialog.yesButton);
		Assert.False(scene.commonDialog.active);
		Assert.True(scene.messageBox.active);
		Assert.Contains("DirectoryNotFoundException", scene.messageBox.messageText.text);
	}

	[Fact]
	public void SlidersAndWheelReachVFScreenshot()
	{
		Scene scene = Open();
		UIScreenshotTool tool = scene.screenshotTool;
		// yaw runs -360..360 across the slider
		scene.Run(At(tool.cameraYawSlider, 390f / 720f));
		scene.Run("down 0");
		scene.Run("up 0");
		Assert.Equal(30, VFScreenshot.selectYaw);
		Assert.EndsWith(":30", tool.cameraYawSliderText.text);

		// exposure runs -3..0 across the slider, and its label shows the value
		scene.Run(At(tool.explosureSlider));
		scene.Run("down 0");
		scene.Run("up 0");
		Assert.EndsWith(":-1.5", tool.explosureSliderText.text);

		// dragged past its end the FoV slider holds its maximum
		scene.Run(At(tool.cameraFovXSlider, 0.9f));
		scene.Run("down 0");
		scene.Run(At(tool.cameraFovXSlider, 1.5f));
		scene.Run("up 0");
		Assert.Equal(220, VFScreenshot.selectFov);

		// Ctrl and the wheel turn the yaw by 5, and the slider follows
		scene.Run("frames 60");
		scene.Run("keydown LeftControl");
		scene.Run("wheel -1");
		scene.Run("frames 2");
		Assert.Equal(35, VFScreenshot.selectYaw);
		Assert.EndsWith(":35", tool.cameraYawSliderText.text);
		// The camera offset turns with the yaw.
		Assert.Equal(Quaternion.Euler(0f, 35f, 0f), VFPreload.cameraOffsetTrans.localRotation);

		// Alt and the wheel turn the pitch by 5: 355 is -5 on the slider
		scene.Run("keyup LeftControl");
		scene.Run("frames 60");
		scene.Run("keydown LeftAlt");
		scene.Run("wheel 1");
		scene.Run("frames 2");
		Assert.Equal(-5, VFScreenshot.selectPitch);
		Assert.EndsWith(":-5", tool.cameraPitchSliderText.text);
	}

	[Fact]
	public void EscapeClosesTheToolAndTheGameRunsAgain()
	{
		Scene scene = Open();
		// Opening the tool pauses the game.
		Assert.True(GameMain.isFullscreenPaused);
		scene.Run("key Escape");
		Assert.False(scene.screenshotTool.active);
		Assert.False(scene.screenshotTool.gameObject.activeSelf);
		Assert.False(GameMain.isFullscreenPaused);
	}
}
