namespace Galdafen.CameraManager.Controls.Viwers
{
	/// <summary>
	/// The grid sizes a layout can have: 4, 9, 13 or 16 players.
	/// </summary>
	public enum ChannelType
	{
		FOUR,
		NINE,
		THIRTEEN,
		SIXTEEN
	}
}
