namespace Galdafen.CameraManager.Controls.Cameras
{
	/// <summary>
	/// How a recording schedule repeats; the values are the tags of the schedule's radio buttons.
	/// </summary>
	public enum ERepeatType
	{
		None = 0,
		Hour = 1,
		Day = 2,
		Week = 3
	}

	/// <summary>
	/// Serial parity; the values are the codes the device takes and reports.
	/// </summary>
	public enum EParity
	{
		None = 0,
		Odd = 1,
		Even = 2
	}

	public enum EComPortMode
	{
		RS232,
		RS485
	}

	public enum EVideoMode
	{
		NTSC,
		PAL,
		OTHERS
	}
}

namespace Galdafen.CameraManager.Controls.Cameras
{
	/// <summary>
	/// PTZ protocols; the values are the PTZ_MODEL codes of the video control.
	/// </summary>
	public enum EPtz_Model
	{
		None = -1,
		Lilin = 0,
		Universal_Dome = 1,
		IPDome = 2,
		IND_7000EM_PT = 3,
		IND_7000EM_PTZ = 4,
		DYNACOLOR = 6,
		IVR_8004EM = 103
	}
}
