/*
 * Hosts a COM ActiveX control inside Windows Forms by deriving from AxHost, and exposes the
 * control's properties, methods and events as ordinary .NET members. AttachInterfaces stores the
 * control's IATLWebSurv interface in ocx, and CreateSink hooks a multicaster object to the
 * control's _IATLWebSurvEvents connection point through ocx, so CreateSink relies on
 * AttachInterfaces having run first; DetachSink undoes that hookup. Every public property accessor
 * and public method checks ocx and throws AxHost.InvalidActiveXStateException while it is null,
 * otherwise it forwards the call unchanged. Incoming events reach subscribers through the internal
 * RaiseOn methods, which invoke backing delegates kept by synchronized add and remove accessors.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Windows.Forms;
namespace AxATLWEBSURVCOMLib
{
/// <summary>
/// The CLSID names the COM class to host and matches the GUID string the constructor hands to
/// AxHost. DefaultEvent makes ClickEvent the event the designer wires when the control is
/// double-clicked on a form, and DesignTimeVisible lets it appear in the designer.
/// </summary>
[AxHost.Clsid("{b31d1f00-2a0d-4b9c-911b-6239e2ed2a2b}")]
[DesignTimeVisible(true)]
[DefaultEvent("ClickEvent")]
public  class AxATLWebSurv : AxHost
{
/// <summary>
/// Typed interface to the live COM control. It is assigned only in AttachInterfaces and stays null
/// if the cast there fails, because that exception is caught and dropped; every public member then
/// throws InvalidActiveXStateException instead of calling through.
/// </summary>
private ATLWEBSURVCOMLib.IATLWebSurv ocx;
/// <summary>
/// Sink object that receives the control's COM event callbacks; CreateSink builds it with a
/// reference back to this control.
/// </summary>
private AxATLWebSurvEventMulticaster eventMulticaster;
/// <summary>
/// Registration of eventMulticaster on the control's event connection point; DetachSink calls
/// Disconnect on it. It remains null when CreateSink fails before assigning it.
/// </summary>
private AxHost.ConnectionPointCookie cookie;
/// <summary>
/// Passes the control's CLSID to AxHost; no COM interface is fetched here, so ocx is still null
/// when construction ends.
/// </summary>
public AxATLWebSurv()
        : base("b31d1f00-2a0d-4b9c-911b-6239e2ed2a2b")
{
}
/// <summary>
/// DispId 2 binds this property to the control's dispatch member of that number. Hidden stops the
/// designer from writing the value into generated form code, so a value wanted at startup has to be
/// assigned in code once the control exists.
/// </summary>
[DispId(2)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public virtual  int Rotate
{
    get
    {
        // With no attached control there is nothing to ask, so the getter throws with the property
        // name and PropertyGet, which tells the caller a read failed rather than a write.
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("Rotate", AxHost.ActiveXInvokeKind.PropertyGet);
        // Each read is a fresh call into the control; nothing is cached on the .NET side.
        return ocx.Rotate;
    }
    set
    {
        // Same guard as the getter but tagged PropertySet, so a failed assignment is reported as a
        // write.
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("Rotate", AxHost.ActiveXInvokeKind.PropertySet);
        // The value goes to the control as given; this wrapper does no range checking, so any int
        // compiles and is forwarded, and whatever limits exist are enforced by the control.
        ocx.Rotate = value;
    }
}
/// <summary>
/// Forwards to the control's member with DispId 37, following the same null-guard-then-forward
/// pattern as Rotate.
/// </summary>
[DispId(37)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public virtual  int Sharpness
{
    get
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("Sharpness", AxHost.ActiveXInvokeKind.PropertyGet);
        return ocx.Sharpness;
    }
    set
    {
        // A null ocx throws here before the value is forwarded, so nothing partial reaches the
        // control.
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("Sharpness", AxHost.ActiveXInvokeKind.PropertySet);
        ocx.Sharpness = value;
    }
}
/// <summary>
/// DispId 38; read and write both go straight to the control with no local copy kept.
/// </summary>
[DispId(38)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public virtual  int Saturation
{
    get
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("Saturation", AxHost.ActiveXInvokeKind.PropertyGet);
        return ocx.Saturation;
    }
    set
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("Saturation", AxHost.ActiveXInvokeKind.PropertySet);
        ocx.Saturation = value;
    }
}
/// <summary>
/// DispId 39; like the other int properties it is passed through without validation.
/// </summary>
[DispId(39)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public virtual  int Contrast
{
    get
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("Contrast", AxHost.ActiveXInvokeKind.PropertyGet);
        return ocx.Contrast;
    }
    set
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("Contrast", AxHost.ActiveXInvokeKind.PropertySet);
        ocx.Contrast = value;
    }
}
/// <summary>
/// DispId 40; the getter and setter each throw InvalidActiveXStateException naming Hue while no
/// control is attached.
/// </summary>
[DispId(40)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public virtual  int Hue
{
    get
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("Hue", AxHost.ActiveXInvokeKind.PropertyGet);
        return ocx.Hue;
    }
    set
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("Hue", AxHost.ActiveXInvokeKind.PropertySet);
        ocx.Hue = value;
    }
}
/// <summary>
/// DispId 41; the value is an int in both directions, and this wrapper attaches no meaning to
/// particular numbers.
/// </summary>
[DispId(41)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public virtual  int MotionDetect
{
    get
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("MotionDetect", AxHost.ActiveXInvokeKind.PropertyGet);
        return ocx.MotionDetect;
    }
    set
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("MotionDetect", AxHost.ActiveXInvokeKind.PropertySet);
        ocx.MotionDetect = value;
    }
}
/// <summary>
/// DispId 42; assignments take effect only through the control, so reading back returns whatever
/// the control reports, not necessarily the value just set.
/// </summary>
[DispId(42)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public virtual  int Brightness
{
    get
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("Brightness", AxHost.ActiveXInvokeKind.PropertyGet);
        return ocx.Brightness;
    }
    set
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("Brightness", AxHost.ActiveXInvokeKind.PropertySet);
        ocx.Brightness = value;
    }
}
/// <summary>
/// DispId 43; plain pass-through int property.
/// </summary>
[DispId(43)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public virtual  int UserCheck
{
    get
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("UserCheck", AxHost.ActiveXInvokeKind.PropertyGet);
        return ocx.UserCheck;
    }
    set
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("UserCheck", AxHost.ActiveXInvokeKind.PropertySet);
        ocx.UserCheck = value;
    }
}
/// <summary>
/// DispId 46; the string is forwarded as is, including null or empty, with no parsing or checking
/// here.
/// </summary>
[DispId(46)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public virtual  string Url
{
    get
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("Url", AxHost.ActiveXInvokeKind.PropertyGet);
        return ocx.Url;
    }
    set
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("Url", AxHost.ActiveXInvokeKind.PropertySet);
        ocx.Url = value;
    }
}
/// <summary>
/// Read-only: only a getter is declared, so assigning Version does not compile.
/// </summary>
[DispId(52)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public virtual  string Version
{
    get
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("Version", AxHost.ActiveXInvokeKind.PropertyGet);
        return ocx.Version;
    }
}
/// <summary>
/// DispId 54; forwarded int property with the usual guard.
/// </summary>
[DispId(54)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public virtual  int AviFrame
{
    get
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("AviFrame", AxHost.ActiveXInvokeKind.PropertyGet);
        return ocx.AviFrame;
    }
    set
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("AviFrame", AxHost.ActiveXInvokeKind.PropertySet);
        ocx.AviFrame = value;
    }
}
/// <summary>
/// DispId 55; the path string is handed to the control unchanged, so any checking for existence or
/// format happens there, if at all.
/// </summary>
[DispId(55)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public virtual  string AviPath
{
    get
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("AviPath", AxHost.ActiveXInvokeKind.PropertyGet);
        return ocx.AviPath;
    }
    set
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("AviPath", AxHost.ActiveXInvokeKind.PropertySet);
        ocx.AviPath = value;
    }
}
/// <summary>
/// DispId 56; string pass-through with the same null guard.
/// </summary>
[DispId(56)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public virtual  string AviPrefix
{
    get
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("AviPrefix", AxHost.ActiveXInvokeKind.PropertyGet);
        return ocx.AviPrefix;
    }
    set
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("AviPrefix", AxHost.ActiveXInvokeKind.PropertySet);
        ocx.AviPrefix = value;
    }
}
/// <summary>
/// DispId 57; int pass-through.
/// </summary>
[DispId(57)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public virtual  int JpgNumInAvi
{
    get
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("JpgNumInAvi", AxHost.ActiveXInvokeKind.PropertyGet);
        return ocx.JpgNumInAvi;
    }
    set
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("JpgNumInAvi", AxHost.ActiveXInvokeKind.PropertySet);
        ocx.JpgNumInAvi = value;
    }
}
/// <summary>
/// DispId 58; int pass-through, guarded like the rest.
/// </summary>
[DispId(58)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public virtual  int Avi
{
    get
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("Avi", AxHost.ActiveXInvokeKind.PropertyGet);
        return ocx.Avi;
    }
    set
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("Avi", AxHost.ActiveXInvokeKind.PropertySet);
        ocx.Avi = value;
    }
}
/// <summary>
/// DispId 62; no clamping is done before forwarding.
/// </summary>
[DispId(62)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public virtual  int Quality
{
    get
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("Quality", AxHost.ActiveXInvokeKind.PropertyGet);
        return ocx.Quality;
    }
    set
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("Quality", AxHost.ActiveXInvokeKind.PropertySet);
        ocx.Quality = value;
    }
}
/// <summary>
/// DispId 63; the int goes to the control unchanged.
/// </summary>
[DispId(63)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public virtual  int Resolution
{
    get
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("Resolution", AxHost.ActiveXInvokeKind.PropertyGet);
        return ocx.Resolution;
    }
    set
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("Resolution", AxHost.ActiveXInvokeKind.PropertySet);
        ocx.Resolution = value;
    }
}
/// <summary>
/// DispId 67; CamWidth and CamHeight are separate properties, so setting both means two separate
/// calls into the control.
/// </summary>
[DispId(67)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public virtual  int CamWidth
{
    get
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("CamWidth", AxHost.ActiveXInvokeKind.PropertyGet);
        return ocx.CamWidth;
    }
    set
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("CamWidth", AxHost.ActiveXInvokeKind.PropertySet);
        ocx.CamWidth = value;
    }
}
/// <summary>
/// DispId 68; paired with CamWidth, each set independently.
/// </summary>
[DispId(68)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public virtual  int CamHeight
{
    get
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("CamHeight", AxHost.ActiveXInvokeKind.PropertyGet);
        return ocx.CamHeight;
    }
    set
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("CamHeight", AxHost.ActiveXInvokeKind.PropertySet);
        ocx.CamHeight = value;
    }
}
/// <summary>
/// DispId 69; an int, not a bool, so callers pass numbers and the wrapper does not restrict them.
/// </summary>
[DispId(69)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public virtual  int Resizable
{
    get
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("Resizable", AxHost.ActiveXInvokeKind.PropertyGet);
        return ocx.Resizable;
    }
    set
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("Resizable", AxHost.ActiveXInvokeKind.PropertySet);
        ocx.Resizable = value;
    }
}
/// <summary>
/// DispId 70; string forwarded without any path handling here.
/// </summary>
[DispId(70)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public virtual  string DownloadPath
{
    get
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("DownloadPath", AxHost.ActiveXInvokeKind.PropertyGet);
        return ocx.DownloadPath;
    }
    set
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("DownloadPath", AxHost.ActiveXInvokeKind.PropertySet);
        ocx.DownloadPath = value;
    }
}
/// <summary>
/// DispId 71; string pass-through.
/// </summary>
[DispId(71)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public virtual  string DownloadPrefix
{
    get
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("DownloadPrefix", AxHost.ActiveXInvokeKind.PropertyGet);
        return ocx.DownloadPrefix;
    }
    set
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("DownloadPrefix", AxHost.ActiveXInvokeKind.PropertySet);
        ocx.DownloadPrefix = value;
    }
}
/// <summary>
/// DispId 72; int pass-through.
/// </summary>
[DispId(72)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public virtual  int DownloadNum
{
    get
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("DownloadNum", AxHost.ActiveXInvokeKind.PropertyGet);
        return ocx.DownloadNum;
    }
    set
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("DownloadNum", AxHost.ActiveXInvokeKind.PropertySet);
        ocx.DownloadNum = value;
    }
}
/// <summary>
/// DispId 73; int pass-through with the usual guard.
/// </summary>
[DispId(73)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public virtual  int Download
{
    get
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("Download", AxHost.ActiveXInvokeKind.PropertyGet);
        return ocx.Download;
    }
    set
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("Download", AxHost.ActiveXInvokeKind.PropertySet);
        ocx.Download = value;
    }
}
/// <summary>
/// DispId 74; the underscore name mirrors the interface member it forwards to.
/// </summary>
[DispId(74)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public virtual  int PTZ_SPEED
{
    get
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("PTZ_SPEED", AxHost.ActiveXInvokeKind.PropertyGet);
        return ocx.PTZ_SPEED;
    }
    set
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("PTZ_SPEED", AxHost.ActiveXInvokeKind.PropertySet);
        ocx.PTZ_SPEED = value;
    }
}
/// <summary>
/// DispId 75; int pass-through.
/// </summary>
[DispId(75)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public virtual  int PTZ_MODEL
{
    get
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("PTZ_MODEL", AxHost.ActiveXInvokeKind.PropertyGet);
        return ocx.PTZ_MODEL;
    }
    set
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("PTZ_MODEL", AxHost.ActiveXInvokeKind.PropertySet);
        ocx.PTZ_MODEL = value;
    }
}
/// <summary>
/// DispId 92; the server string is forwarded verbatim.
/// </summary>
[DispId(92)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public virtual  string MSGServer
{
    get
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("MSGServer", AxHost.ActiveXInvokeKind.PropertyGet);
        return ocx.MSGServer;
    }
    set
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("MSGServer", AxHost.ActiveXInvokeKind.PropertySet);
        ocx.MSGServer = value;
    }
}
/// <summary>
/// DispId 93; any int is accepted and forwarded, with no port range check in this wrapper.
/// </summary>
[DispId(93)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public virtual  int MSGPort
{
    get
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("MSGPort", AxHost.ActiveXInvokeKind.PropertyGet);
        return ocx.MSGPort;
    }
    set
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("MSGPort", AxHost.ActiveXInvokeKind.PropertySet);
        ocx.MSGPort = value;
    }
}
/// <summary>
/// DispId 94; string pass-through.
/// </summary>
[DispId(94)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public virtual  string MSGString
{
    get
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("MSGString", AxHost.ActiveXInvokeKind.PropertyGet);
        return ocx.MSGString;
    }
    set
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("MSGString", AxHost.ActiveXInvokeKind.PropertySet);
        ocx.MSGString = value;
    }
}
/// <summary>
/// DispId 98; int pass-through.
/// </summary>
[DispId(98)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public virtual  int ChannelNum
{
    get
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("ChannelNum", AxHost.ActiveXInvokeKind.PropertyGet);
        return ocx.ChannelNum;
    }
    set
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("ChannelNum", AxHost.ActiveXInvokeKind.PropertySet);
        ocx.ChannelNum = value;
    }
}
/// <summary>
/// DispId 99; int pass-through.
/// </summary>
[DispId(99)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public virtual  int EnableMenu
{
    get
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("EnableMenu", AxHost.ActiveXInvokeKind.PropertyGet);
        return ocx.EnableMenu;
    }
    set
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("EnableMenu", AxHost.ActiveXInvokeKind.PropertySet);
        ocx.EnableMenu = value;
    }
}
/// <summary>
/// DispId 100; int pass-through.
/// </summary>
[DispId(100)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public virtual  int DisplayDateTime
{
    get
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("DisplayDateTime", AxHost.ActiveXInvokeKind.PropertyGet);
        return ocx.DisplayDateTime;
    }
    set
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("DisplayDateTime", AxHost.ActiveXInvokeKind.PropertySet);
        ocx.DisplayDateTime = value;
    }
}
/// <summary>
/// Write-only and Browsable(false): the property grid does not list it and no getter exists, so the
/// account can be sent to the control but never read back through this wrapper.
/// </summary>
[Browsable(false)]
[DispId(101)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public virtual  string UserAccount
{
    set
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("UserAccount", AxHost.ActiveXInvokeKind.PropertySet);
        ocx.UserAccount = value;
    }
}
/// <summary>
/// Write-only, hidden from the property grid and from generated designer code, so the password is
/// never shown or persisted by the designer and has to be set at runtime.
/// </summary>
[Browsable(false)]
[DispId(102)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public virtual  string UserPassword
{
    set
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("UserPassword", AxHost.ActiveXInvokeKind.PropertySet);
        ocx.UserPassword = value;
    }
}
/// <summary>
/// DispId 103; read-write string pass-through.
/// </summary>
[DispId(103)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public virtual  string DeviceName
{
    get
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("DeviceName", AxHost.ActiveXInvokeKind.PropertyGet);
        return ocx.DeviceName;
    }
    set
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("DeviceName", AxHost.ActiveXInvokeKind.PropertySet);
        ocx.DeviceName = value;
    }
}
/// <summary>
/// DispId 104; int pass-through.
/// </summary>
[DispId(104)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public virtual  int DisplayFrameRate
{
    get
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("DisplayFrameRate", AxHost.ActiveXInvokeKind.PropertyGet);
        return ocx.DisplayFrameRate;
    }
    set
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("DisplayFrameRate", AxHost.ActiveXInvokeKind.PropertySet);
        ocx.DisplayFrameRate = value;
    }
}
/// <summary>
/// Read-only and typed short, unlike the other numeric properties, which are int.
/// </summary>
[DispId(105)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public virtual  short FrameRate
{
    get
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("FrameRate", AxHost.ActiveXInvokeKind.PropertyGet);
        return ocx.FrameRate;
    }
}
/// <summary>
/// DispId 112; int pass-through.
/// </summary>
[DispId(112)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public virtual  int RecordOnce
{
    get
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("RecordOnce", AxHost.ActiveXInvokeKind.PropertyGet);
        return ocx.RecordOnce;
    }
    set
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("RecordOnce", AxHost.ActiveXInvokeKind.PropertySet);
        ocx.RecordOnce = value;
    }
}
/// <summary>
/// DispId 113; int pass-through.
/// </summary>
[DispId(113)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public virtual  int VideoMode
{
    get
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("VideoMode", AxHost.ActiveXInvokeKind.PropertyGet);
        return ocx.VideoMode;
    }
    set
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("VideoMode", AxHost.ActiveXInvokeKind.PropertySet);
        ocx.VideoMode = value;
    }
}
/// <summary>
/// DispId 114; forwarded unchanged, so a negative or zero count reaches the control as given.
/// </summary>
[DispId(114)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public virtual  int ReconnectTimes
{
    get
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("ReconnectTimes", AxHost.ActiveXInvokeKind.PropertyGet);
        return ocx.ReconnectTimes;
    }
    set
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("ReconnectTimes", AxHost.ActiveXInvokeKind.PropertySet);
        ocx.ReconnectTimes = value;
    }
}
/// <summary>
/// DispId 117; forwarded unchanged with no unit conversion in this wrapper.
/// </summary>
[DispId(117)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public virtual  int ReconnectTimeOut
{
    get
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("ReconnectTimeOut", AxHost.ActiveXInvokeKind.PropertyGet);
        return ocx.ReconnectTimeOut;
    }
    set
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("ReconnectTimeOut", AxHost.ActiveXInvokeKind.PropertySet);
        ocx.ReconnectTimeOut = value;
    }
}
/// <summary>
/// DispId 118; read-write string pass-through.
/// </summary>
[DispId(118)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public virtual  string CameraName
{
    get
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("CameraName", AxHost.ActiveXInvokeKind.PropertyGet);
        return ocx.CameraName;
    }
    set
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("CameraName", AxHost.ActiveXInvokeKind.PropertySet);
        ocx.CameraName = value;
    }
}
/// <summary>
/// DispId 119; int pass-through.
/// </summary>
[DispId(119)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public virtual  int BandwidthByConnection
{
    get
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("BandwidthByConnection", AxHost.ActiveXInvokeKind.PropertyGet);
        return ocx.BandwidthByConnection;
    }
    set
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("BandwidthByConnection", AxHost.ActiveXInvokeKind.PropertySet);
        ocx.BandwidthByConnection = value;
    }
}
/// <summary>
/// Read-only: the address can be queried from the control but not assigned here.
/// </summary>
[DispId(120)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public virtual  string IPAddress
{
    get
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("IPAddress", AxHost.ActiveXInvokeKind.PropertyGet);
        return ocx.IPAddress;
    }
}
/// <summary>
/// Read-only int, fetched from the control on each access.
/// </summary>
[DispId(121)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public virtual  int HttpPort
{
    get
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("HttpPort", AxHost.ActiveXInvokeKind.PropertyGet);
        return ocx.HttpPort;
    }
}
/// <summary>
/// DispId 127; int pass-through.
/// </summary>
[DispId(127)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public virtual  int IsShowImage
{
    get
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("IsShowImage", AxHost.ActiveXInvokeKind.PropertyGet);
        return ocx.IsShowImage;
    }
    set
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("IsShowImage", AxHost.ActiveXInvokeKind.PropertySet);
        ocx.IsShowImage = value;
    }
}
/// <summary>
/// DispId 128; int pass-through with no range check.
/// </summary>
[DispId(128)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public virtual  int MotionDetectSensitivity
{
    get
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("MotionDetectSensitivity", AxHost.ActiveXInvokeKind.PropertyGet);
        return ocx.MotionDetectSensitivity;
    }
    set
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("MotionDetectSensitivity", AxHost.ActiveXInvokeKind.PropertySet);
        ocx.MotionDetectSensitivity = value;
    }
}
/// <summary>
/// DispId 129; int pass-through.
/// </summary>
[DispId(129)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public virtual  int DisplayCameraName
{
    get
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("DisplayCameraName", AxHost.ActiveXInvokeKind.PropertyGet);
        return ocx.DisplayCameraName;
    }
    set
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("DisplayCameraName", AxHost.ActiveXInvokeKind.PropertySet);
        ocx.DisplayCameraName = value;
    }
}
/// <summary>
/// Backing delegate for OnError; null while nobody subscribes, which RaiseOnOnError checks before
/// invoking.
/// </summary>
private _IATLWebSurvEvents_OnErrorEventHandler _IATLWebSurvEvents_OnErrorEvent;
public event _IATLWebSurvEvents_OnErrorEventHandler OnError
{
// Synchronized locks this control instance, so concurrent add and remove calls on any of these
// events run one at a time and no combine overwrites another.
[MethodImpl(MethodImplOptions.Synchronized)]
add { _IATLWebSurvEvents_OnErrorEvent = (_IATLWebSurvEvents_OnErrorEventHandler)System.Delegate.Combine(_IATLWebSurvEvents_OnErrorEvent, value); }
// Delegate.Remove drops the last matching registration; removing a handler that was never added
// leaves the list as it was.
[MethodImpl(MethodImplOptions.Synchronized)]
remove { _IATLWebSurvEvents_OnErrorEvent = (_IATLWebSurvEvents_OnErrorEventHandler)System.Delegate.Remove(_IATLWebSurvEvents_OnErrorEvent, value); }}

/// <summary>
/// Uses plain EventHandler, so subscribers get only the sender and EventArgs, with no event data.
/// </summary>
private EventHandler _IATLWebSurvEvents_ReceiveImageEvent;
public event EventHandler ReceiveImage
{
[MethodImpl(MethodImplOptions.Synchronized)]
add { _IATLWebSurvEvents_ReceiveImageEvent = (EventHandler)System.Delegate.Combine(_IATLWebSurvEvents_ReceiveImageEvent, value); }
[MethodImpl(MethodImplOptions.Synchronized)]
remove { _IATLWebSurvEvents_ReceiveImageEvent = (EventHandler)System.Delegate.Remove(_IATLWebSurvEvents_ReceiveImageEvent, value); }}

/// <summary>
/// Backing delegate for MotionTrigger, which uses its own handler type and argument class rather
/// than EventHandler.
/// </summary>
private _IATLWebSurvEvents_MotionTriggerEventHandler _IATLWebSurvEvents_MotionTriggerEvent;
public event _IATLWebSurvEvents_MotionTriggerEventHandler MotionTrigger
{
[MethodImpl(MethodImplOptions.Synchronized)]
add { _IATLWebSurvEvents_MotionTriggerEvent = (_IATLWebSurvEvents_MotionTriggerEventHandler)System.Delegate.Combine(_IATLWebSurvEvents_MotionTriggerEvent, value); }
[MethodImpl(MethodImplOptions.Synchronized)]
remove { _IATLWebSurvEvents_MotionTriggerEvent = (_IATLWebSurvEvents_MotionTriggerEventHandler)System.Delegate.Remove(_IATLWebSurvEvents_MotionTriggerEvent, value); }}

/// <summary>
/// Plain EventHandler backing field; the public event is named DBclick.
/// </summary>
private System.EventHandler _IATLWebSurvEvents_DBclickEvent;
public event System.EventHandler DBclick
{
[MethodImpl(MethodImplOptions.Synchronized)]
add { _IATLWebSurvEvents_DBclickEvent = (System.EventHandler)System.Delegate.Combine(_IATLWebSurvEvents_DBclickEvent, value); }
[MethodImpl(MethodImplOptions.Synchronized)]
remove { _IATLWebSurvEvents_DBclickEvent = (System.EventHandler)System.Delegate.Remove(_IATLWebSurvEvents_DBclickEvent, value); }}

/// <summary>
/// The field ends in EventEvent because the public event itself is named ResolutionEvent.
/// </summary>
private _IATLWebSurvEvents_ResolutionEventHandler _IATLWebSurvEvents_ResolutionEventEvent;
public event _IATLWebSurvEvents_ResolutionEventHandler ResolutionEvent
{
[MethodImpl(MethodImplOptions.Synchronized)]
add { _IATLWebSurvEvents_ResolutionEventEvent = (_IATLWebSurvEvents_ResolutionEventHandler)System.Delegate.Combine(_IATLWebSurvEvents_ResolutionEventEvent, value); }
[MethodImpl(MethodImplOptions.Synchronized)]
remove { _IATLWebSurvEvents_ResolutionEventEvent = (_IATLWebSurvEvents_ResolutionEventHandler)System.Delegate.Remove(_IATLWebSurvEvents_ResolutionEventEvent, value); }}

/// <summary>
/// Same EventEvent naming as above, since the public event is MotionDetectEvent.
/// </summary>
private EventHandler _IATLWebSurvEvents_MotionDetectEventEvent;
public event EventHandler MotionDetectEvent
{
[MethodImpl(MethodImplOptions.Synchronized)]
add { _IATLWebSurvEvents_MotionDetectEventEvent = (EventHandler)System.Delegate.Combine(_IATLWebSurvEvents_MotionDetectEventEvent, value); }
[MethodImpl(MethodImplOptions.Synchronized)]
remove { _IATLWebSurvEvents_MotionDetectEventEvent = (EventHandler)System.Delegate.Remove(_IATLWebSurvEvents_MotionDetectEventEvent, value); }}

/// <summary>
/// Backing delegate for Connect, carrying a custom argument object.
/// </summary>
private _IATLWebSurvEvents_ConnectEventHandler _IATLWebSurvEvents_ConnectEvent;
public event _IATLWebSurvEvents_ConnectEventHandler Connect
{
[MethodImpl(MethodImplOptions.Synchronized)]
add { _IATLWebSurvEvents_ConnectEvent = (_IATLWebSurvEvents_ConnectEventHandler)System.Delegate.Combine(_IATLWebSurvEvents_ConnectEvent, value); }
[MethodImpl(MethodImplOptions.Synchronized)]
remove { _IATLWebSurvEvents_ConnectEvent = (_IATLWebSurvEvents_ConnectEventHandler)System.Delegate.Remove(_IATLWebSurvEvents_ConnectEvent, value); }}

/// <summary>
/// Backing delegate for ClickEvent, the event named by DefaultEvent on the class.
/// </summary>
private EventHandler _IATLWebSurvEvents_ClickEventEvent;
public event EventHandler ClickEvent
{
[MethodImpl(MethodImplOptions.Synchronized)]
add { _IATLWebSurvEvents_ClickEventEvent = (EventHandler)System.Delegate.Combine(_IATLWebSurvEvents_ClickEventEvent, value); }
[MethodImpl(MethodImplOptions.Synchronized)]
remove { _IATLWebSurvEvents_ClickEventEvent = (EventHandler)System.Delegate.Remove(_IATLWebSurvEvents_ClickEventEvent, value); }}
/// <summary>
/// The string is passed by reference, so the control can replace the caller's variable; C# requires
/// it to be assigned before the call, and its content afterwards is whatever the control wrote.
/// </summary>
public virtual  void GetCOMSetting(ref string pVal)
{
	if (ocx == null)
	   throw new AxHost.InvalidActiveXStateException("GetCOMSetting", AxHost.ActiveXInvokeKind.MethodInvoke);
	ocx.GetCOMSetting(ref pVal);
}
/// <summary>
/// Same by-reference pattern as GetCOMSetting: the caller's string is the output slot.
/// </summary>
public virtual  void GetLog(ref string pVal)
{
	if (ocx == null)
	   throw new AxHost.InvalidActiveXStateException("GetLog", AxHost.ActiveXInvokeKind.MethodInvoke);
	ocx.GetLog(ref pVal);
}
/// <summary>
/// By-reference string filled in by the control.
/// </summary>
public virtual  void GetMail(ref string pVal)
{
	if (ocx == null)
	   throw new AxHost.InvalidActiveXStateException("GetMail", AxHost.ActiveXInvokeKind.MethodInvoke);
	ocx.GetMail(ref pVal);
}
/// <summary>
/// By-reference string filled in by the control.
/// </summary>
public virtual  void GetFtp(ref string pVal)
{
	if (ocx == null)
	   throw new AxHost.InvalidActiveXStateException("GetFtp", AxHost.ActiveXInvokeKind.MethodInvoke);
	ocx.GetFtp(ref pVal);
}
/// <summary>
/// The control writes its result into pszAllUser through the reference.
/// </summary>
public virtual  void GetAllUser(ref string pszAllUser)
{
	if (ocx == null)
	   throw new AxHost.InvalidActiveXStateException("GetAllUser", AxHost.ActiveXInvokeKind.MethodInvoke);
	ocx.GetAllUser(ref pszAllUser);
}
/// <summary>
/// Both arguments are passed by reference and may be replaced by the control; image comes back
/// typed as object, so the caller has to check its runtime type before using it.
/// </summary>
public virtual  void GetCurrentImage(ref int size, ref object image)
{
	if (ocx == null)
	   throw new AxHost.InvalidActiveXStateException("GetCurrentImage", AxHost.ActiveXInvokeKind.MethodInvoke);
	ocx.GetCurrentImage(ref size, ref image);
}
/// <summary>
/// Seven int arguments are forwarded in this order; since all share one type, swapping two of them
/// compiles and silently sends wrong values.
/// </summary>
public virtual  void SetComSetting(int cOM, int cOMMode, int baudRate, int parity, int dataBits, int stopBits, int flowCtl)
{
	if (ocx == null)
	   throw new AxHost.InvalidActiveXStateException("SetComSetting", AxHost.ActiveXInvokeKind.MethodInvoke);
	ocx.SetComSetting(cOM, cOMMode, baudRate, parity, dataBits, stopBits, flowCtl);
}
/// <summary>
/// Two outputs come back through references: a string and an int.
/// </summary>
public virtual  void GetTimeZone(ref string pszTimeZone, ref int pbDayLight)
{
	if (ocx == null)
	   throw new AxHost.InvalidActiveXStateException("GetTimeZone", AxHost.ActiveXInvokeKind.MethodInvoke);
	ocx.GetTimeZone(ref pszTimeZone, ref pbDayLight);
}
/// <summary>
/// The string and int are forwarded as given.
/// </summary>
public virtual  void SetTimeZone(string szTimeZone, int bDayLight)
{
	if (ocx == null)
	   throw new AxHost.InvalidActiveXStateException("SetTimeZone", AxHost.ActiveXInvokeKind.MethodInvoke);
	ocx.SetTimeZone(szTimeZone, bDayLight);
}
/// <summary>
/// Takes and returns nothing, so the caller gets no result from this wrapper to check.
/// </summary>
public virtual  void GetMSGInfo()
{
	if (ocx == null)
	   throw new AxHost.InvalidActiveXStateException("GetMSGInfo", AxHost.ActiveXInvokeKind.MethodInvoke);
	ocx.GetMSGInfo();
}
/// <summary>
/// The PTZ methods below take no arguments and return nothing; each only checks ocx and then calls
/// the matching control method.
/// </summary>
public virtual  void SetPTZ_AutoPanStop()
{
	if (ocx == null)
	   throw new AxHost.InvalidActiveXStateException("SetPTZ_AutoPanStop", AxHost.ActiveXInvokeKind.MethodInvoke);
	ocx.SetPTZ_AutoPanStop();
}
/// <summary>
/// Forwarded with no arguments.
/// </summary>
public virtual  void SetPTZ_AutoPan()
{
	if (ocx == null)
	   throw new AxHost.InvalidActiveXStateException("SetPTZ_AutoPan", AxHost.ActiveXInvokeKind.MethodInvoke);
	ocx.SetPTZ_AutoPan();
}
/// <summary>
/// Forwarded with no arguments.
/// </summary>
public virtual  void SetPTZ_ZoomIn()
{
	if (ocx == null)
	   throw new AxHost.InvalidActiveXStateException("SetPTZ_ZoomIn", AxHost.ActiveXInvokeKind.MethodInvoke);
	ocx.SetPTZ_ZoomIn();
}
public virtual  void SetPTZ_ZoomOut()
{
	if (ocx == null)
	   throw new AxHost.InvalidActiveXStateException("SetPTZ_ZoomOut", AxHost.ActiveXInvokeKind.MethodInvoke);
	ocx.SetPTZ_ZoomOut();
}
/// <summary>
/// The diagonal moves are separate calls, not combinations of the pan and tilt methods.
/// </summary>
public virtual  void SetPTZ_RightDown()
{
	if (ocx == null)
	   throw new AxHost.InvalidActiveXStateException("SetPTZ_RightDown", AxHost.ActiveXInvokeKind.MethodInvoke);
	ocx.SetPTZ_RightDown();
}
public virtual  void SetPTZ_LeftDown()
{
	if (ocx == null)
	   throw new AxHost.InvalidActiveXStateException("SetPTZ_LeftDown", AxHost.ActiveXInvokeKind.MethodInvoke);
	ocx.SetPTZ_LeftDown();
}
public virtual  void SetPTZ_RightUp()
{
	if (ocx == null)
	   throw new AxHost.InvalidActiveXStateException("SetPTZ_RightUp", AxHost.ActiveXInvokeKind.MethodInvoke);
	ocx.SetPTZ_RightUp();
}
public virtual  void SetPTZ_LeftUp()
{
	if (ocx == null)
	   throw new AxHost.InvalidActiveXStateException("SetPTZ_LeftUp", AxHost.ActiveXInvokeKind.MethodInvoke);
	ocx.SetPTZ_LeftUp();
}
/// <summary>
/// Forwarded with no arguments.
/// </summary>
public virtual  void SetPTZ_TiltUp()
{
	if (ocx == null)
	   throw new AxHost.InvalidActiveXStateException("SetPTZ_TiltUp", AxHost.ActiveXInvokeKind.MethodInvoke);
	ocx.SetPTZ_TiltUp();
}
public virtual  void SetPTZ_TiltDown()
{
	if (ocx == null)
	   throw new AxHost.InvalidActiveXStateException("SetPTZ_TiltDown", AxHost.ActiveXInvokeKind.MethodInvoke);
	ocx.SetPTZ_TiltDown();
}
public virtual  void SetPTZ_PanRight()
{
	if (ocx == null)
	   throw new AxHost.InvalidActiveXStateException("SetPTZ_PanRight", AxHost.ActiveXInvokeKind.MethodInvoke);
	ocx.SetPTZ_PanRight();
}
/// <summary>
/// The lowercase l in Panleft mirrors the interface member it calls.
/// </summary>
public virtual  void SetPTZ_Panleft()
{
	if (ocx == null)
	   throw new AxHost.InvalidActiveXStateException("SetPTZ_Panleft", AxHost.ActiveXInvokeKind.MethodInvoke);
	ocx.SetPTZ_Panleft();
}
/// <summary>
/// Returns the control's string result directly; String here is System.String.
/// </summary>
public virtual  String GetMyself()
{
	if (ocx == null)
	   throw new AxHost.InvalidActiveXStateException("GetMyself", AxHost.ActiveXInvokeKind.MethodInvoke);
	return ocx.GetMyself();
}
/// <summary>
/// Calls the control's DisConnect; this does not touch the event sink, which only DetachSink
/// removes.
/// </summary>
public virtual  void DisConnect()
{
	if (ocx == null)
	   throw new AxHost.InvalidActiveXStateException("DisConnect", AxHost.ActiveXInvokeKind.MethodInvoke);
	ocx.DisConnect();
}
/// <summary>
/// Forwards a single argument-free call to the control; this wrapper asks for no confirmation.
/// </summary>
public virtual  void SetFactoryDefault()
{
	if (ocx == null)
	   throw new AxHost.InvalidActiveXStateException("SetFactoryDefault", AxHost.ActiveXInvokeKind.MethodInvoke);
	ocx.SetFactoryDefault();
}
/// <summary>
/// Six arguments forwarded in order; the int comes first and the five strings after it, so string
/// order must match the control's parameter order exactly.
/// </summary>
public virtual  void SetFtp(int enable, string server, string user, string password, string account, string uploadPath)
{
	if (ocx == null)
	   throw new AxHost.InvalidActiveXStateException("SetFtp", AxHost.ActiveXInvokeKind.MethodInvoke);
	ocx.SetFtp(enable, server, user, password, account, uploadPath);
}
/// <summary>
/// Eight arguments forwarded in order: six strings, then checkFlag and enable as ints; swapped
/// strings still compile, so call sites need care.
/// </summary>
public virtual  void SetMail(string mailServer, string sender, string receiver, string subject, string user, string password, int checkFlag, int enable)
{
	if (ocx == null)
	   throw new AxHost.InvalidActiveXStateException("SetMail", AxHost.ActiveXInvokeKind.MethodInvoke);
	ocx.SetMail(mailServer, sender, receiver, subject, user, password, checkFlag, enable);
}
/// <summary>
/// The user name string is forwarded unchanged.
/// </summary>
public virtual  void DelUser(string user)
{
	if (ocx == null)
	   throw new AxHost.InvalidActiveXStateException("DelUser", AxHost.ActiveXInvokeKind.MethodInvoke);
	ocx.DelUser(user);
}
/// <summary>
/// Named like a COM property setter but declared as a method taking two strings, forwarded as one
/// method call.
/// </summary>
public virtual  void put_User(string user, string password)
{
	if (ocx == null)
	   throw new AxHost.InvalidActiveXStateException("put_User", AxHost.ActiveXInvokeKind.MethodInvoke);
	ocx.put_User(user, password);
}
/// <summary>
/// Builds the multicaster and registers it with the control's _IATLWebSurvEvents connection point.
/// Any failure, including a null ocx, is caught and dropped, so the control keeps working but none
/// of the events below fire.
/// </summary>
protected override  void CreateSink()
{
try
{
// Created before the cookie because the connection point needs a sink object to register; it gets
// this control as its target.
eventMulticaster = new AxATLWebSurvEventMulticaster(this);
// Ties eventMulticaster to ocx for the event interface type; the cookie is what DetachSink later
// uses to unregister.
cookie = new AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(ATLWEBSURVCOMLib._IATLWebSurvEvents));
}
catch ( Exception ){}
}
/// <summary>
/// Unregisters the sink. If CreateSink failed, cookie is null and the resulting exception is also
/// caught, so teardown does not throw from here.
/// </summary>
protected override  void DetachSink()
{
try
{
cookie.Disconnect();
}
catch ( Exception ){}
}
/// <summary>
/// Casts the raw object from GetOcx to IATLWebSurv. A failed cast is caught and dropped, so ocx
/// stays null and later calls throw InvalidActiveXStateException instead of failing here.
/// </summary>
protected override  void AttachInterfaces()
{
try
{
ocx = (ATLWEBSURVCOMLib.IATLWebSurv) GetOcx();
}
catch ( Exception ){}
}
/// <summary>
/// Internal, so only code in this assembly can fire the event; with no subscribers it does nothing,
/// and sender and arguments pass through unchanged.
/// </summary>
internal void RaiseOnOnError(object sender, _IATLWebSurvEvents_OnErrorEvent e)
{
if (_IATLWebSurvEvents_OnErrorEvent != null)
	_IATLWebSurvEvents_OnErrorEvent(sender, e);
}
/// <summary>
/// Invokes ReceiveImage subscribers, skipping the call when none are registered.
/// </summary>
internal void RaiseOnReceiveImage(object sender, System.EventArgs e)
{
if (_IATLWebSurvEvents_ReceiveImageEvent != null)
	_IATLWebSurvEvents_ReceiveImageEvent(sender, e);
}
/// <summary>
/// Invokes MotionTrigger subscribers with the custom argument object as received.
/// </summary>
internal void RaiseOnMotionTrigger(object sender, _IATLWebSurvEvents_MotionTriggerEvent e)
{
if (_IATLWebSurvEvents_MotionTriggerEvent != null)
	_IATLWebSurvEvents_MotionTriggerEvent(sender, e);
}
/// <summary>
/// Invokes DBclick subscribers, or does nothing when the list is empty.
/// </summary>
internal void RaiseOnDBclick(object sender, System.EventArgs e)
{
if (_IATLWebSurvEvents_DBclickEvent != null)
	_IATLWebSurvEvents_DBclickEvent(sender, e);
}
/// <summary>
/// Invokes ResolutionEvent subscribers with the argument object as received.
/// </summary>
internal void RaiseOnResolutionEvent(object sender, _IATLWebSurvEvents_ResolutionEvent e)
{
if (_IATLWebSurvEvents_ResolutionEventEvent != null)
	_IATLWebSurvEvents_ResolutionEventEvent(sender, e);
}
/// <summary>
/// Invokes MotionDetectEvent subscribers, or does nothing when none exist.
/// </summary>
internal void RaiseOnMotionDetectEvent(object sender, System.EventArgs e)
{
if (_IATLWebSurvEvents_MotionDetectEventEvent != null)
	_IATLWebSurvEvents_MotionDetectEventEvent(sender, e);
}
/// <summary>
/// Invokes Connect subscribers with the argument object as received.
/// </summary>
internal void RaiseOnConnect(object sender, _IATLWebSurvEvents_ConnectEvent e)
{
if (_IATLWebSurvEvents_ConnectEvent != null)
	_IATLWebSurvEvents_ConnectEvent(sender, e);
}
/// <summary>
/// Invokes ClickEvent subscribers; the null check keeps an event with no subscribers from throwing
/// NullReferenceException.
/// </summary>
internal void RaiseOnClickEvent(object sender, System.EventArgs e)
{
if (_IATLWebSurvEvents_ClickEventEvent != null)
	_IATLWebSurvEvents_ClickEventEvent(sender, e);
}
}
}
