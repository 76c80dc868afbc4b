namespace Galdafen.CameraManager.Controls.Viwers
{
	/// <summary>
	/// What a bar of the viewer's side panel or a node of its trees stands for.
	/// </summary>
	public enum FormCommand
	{
		Item_General,
		Item_FileList,
		Item_Image,
		Item_Ptz,
		Item_BandWidth,
		Tree_LayoutFile,
		Tree_LoadFoure,
		Tree_LoadNine,
		Tree_LoadThirteen,
		Tree_LoadSixteen,
		Tree_Rotate,
		Tree_SnapShot,
		Tree_ImageSettings
	}
}
