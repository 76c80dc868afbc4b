namespace Galdafen.CameraManager.Controls.User
{
	/// <summary>
	/// A user's rights; Operator and Guest see only themselves in the user list.
	/// </summary>
	public enum EPrivilegeMode
	{
		Administrator = 0,
		Operator = 1,
		Guest = 2
	}
}
