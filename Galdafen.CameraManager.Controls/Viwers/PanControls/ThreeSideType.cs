namespace Galdafen.CameraManager.Controls.Viwers.PanControls
{
	/// <summary>
	/// Which way a PTZ arrow points; CENTER is the middle button.
	/// </summary>
	public enum ThreeSideType
	{
		LEFT,
		RIGHT,
		UP,
		BOTTOM,
		CENTER
	}
}
