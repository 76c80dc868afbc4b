/*
 * Wraps the McList ActiveX control for Windows Forms: each property and method checks that the
 * control's interface is attached, throws InvalidActiveXStateException if not, and otherwise
 * forwards the call. AttachInterfaces fills ocx from the hosted control. CreateSink connects an
 * event multicaster to the control's event interface, and DetachSink disconnects it. The control's
 * event reaches handlers of InfoComIn through RaiseOnInfoComIn. GetAt selects one discovered
 * device, and the read-only properties then describe that device, so callers must call GetAt
 * before reading them.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AxMCLISTLib
{
/// <summary>
/// Hosts the McList LAN discovery control. The DispId values on the members below must match the
/// control's type library.
/// </summary>
[AxHost.Clsid("{10cb41bf-0ebe-4c5f-a637-496600f1620e}")]
[DesignTimeVisible(true)]
[DefaultEvent("InfoComIn")]
public class AxMcList : AxHost
{
/// <summary>
/// Stays null until AttachInterfaces succeeds. Every member below tests it and throws
/// InvalidActiveXStateException rather than forwarding to a missing control.
/// </summary>
private MCLISTLib._DMcList ocx;
private AxMcListEventMulticaster eventMulticaster;
/// <summary>
/// Set by CreateSink and used by DetachSink to disconnect. If CreateSink failed, it stays null, and
/// the exception this causes in DetachSink is swallowed there.
/// </summary>
private AxHost.ConnectionPointCookie cookie;
public AxMcList()
        : base("10cb41bf-0ebe-4c5f-a637-496600f1620e")
{
}
/// <summary>
/// Read-only: the DeviceName of the device that GetAt selected.
/// </summary>
[DispId(1)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public virtual  string DeviceName
{
    get
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("DeviceName", AxHost.ActiveXInvokeKind.PropertyGet);
        return ocx.DeviceName;
    }
}
/// <summary>
/// Read-only: the Mac of the device that GetAt selected.
/// </summary>
[DispId(2)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public virtual  string Mac
{
    get
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("Mac", AxHost.ActiveXInvokeKind.PropertyGet);
        return ocx.Mac;
    }
}
/// <summary>
/// Read-only: the IP of the device that GetAt selected.
/// </summary>
[DispId(3)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public virtual  string IP
{
    get
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("IP", AxHost.ActiveXInvokeKind.PropertyGet);
        return ocx.IP;
    }
}
/// <summary>
/// Read-only: the Port of the device that GetAt selected.
/// </summary>
[DispId(4)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public virtual  int Port
{
    get
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("Port", AxHost.ActiveXInvokeKind.PropertyGet);
        return ocx.Port;
    }
}
/// <summary>
/// Read-only: the Model of the device that GetAt selected.
/// </summary>
[DispId(5)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public virtual  string Model
{
    get
    {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("Model", AxHost.ActiveXInvokeKind.PropertyGet);
        return ocx.Model;
    }
}
/// <summary>
/// Read-only: the Version of the device that GetAt selected.
/// </summary>
[DispId(6)]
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
/// Backing delegate for InfoComIn. It is null while no handler is attached.
/// </summary>
private EventHandler _DMcListEvents_InfoComInEvent;
public event EventHandler InfoComIn
{
// Synchronized locks the instance for add and remove, so two threads changing handlers at once do
// not lose a handler in Combine or Remove.
[MethodImpl(MethodImplOptions.Synchronized)]
add { _DMcListEvents_InfoComInEvent = (EventHandler)System.Delegate.Combine(_DMcListEvents_InfoComInEvent, value); }
[MethodImpl(MethodImplOptions.Synchronized)]
remove { _DMcListEvents_InfoComInEvent = (EventHandler)System.Delegate.Remove(_DMcListEvents_InfoComInEvent, value); }}
public virtual  bool StartUp()
{
	if (ocx == null)
	   throw new AxHost.InvalidActiveXStateException("StartUp", AxHost.ActiveXInvokeKind.MethodInvoke);
	return ocx.StartUp();
}
public virtual  bool CloseDown()
{
	if (ocx == null)
	   throw new AxHost.InvalidActiveXStateException("CloseDown", AxHost.ActiveXInvokeKind.MethodInvoke);
	return ocx.CloseDown();
}
/// <summary>
/// Selects the device at nIndex. DeviceName, Mac, IP, Port, Model and Version then report that
/// device until the next GetAt.
/// </summary>
public virtual  bool GetAt(short nIndex)
{
	if (ocx == null)
	   throw new AxHost.InvalidActiveXStateException("GetAt", AxHost.ActiveXInvokeKind.MethodInvoke);
	return ocx.GetAt(nIndex);
}
public virtual  short GetTotalNumber()
{
	if (ocx == null)
	   throw new AxHost.InvalidActiveXStateException("GetTotalNumber", AxHost.ActiveXInvokeKind.MethodInvoke);
	return ocx.GetTotalNumber();
}
public virtual  void RefreshList()
{
	if (ocx == null)
	   throw new AxHost.InvalidActiveXStateException("RefreshList", AxHost.ActiveXInvokeKind.MethodInvoke);
	ocx.RefreshList();
}
public virtual  void ChangeConfiguration()
{
	if (ocx == null)
	   throw new AxHost.InvalidActiveXStateException("ChangeConfiguration", AxHost.ActiveXInvokeKind.MethodInvoke);
	ocx.ChangeConfiguration();
}
/// <summary>
/// Any failure here is swallowed, so the control is still created but raises no InfoComIn events.
/// </summary>
protected override  void CreateSink()
{
try
{
eventMulticaster = new AxMcListEventMulticaster(this);
cookie = new AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(MCLISTLib._DMcListEvents));
}
catch ( Exception ){}
}
protected override  void DetachSink()
{
try
{
cookie.Disconnect();
}
catch ( Exception ){}
}
/// <summary>
/// If the cast fails, ocx stays null, and every later member call throws
/// InvalidActiveXStateException.
/// </summary>
protected override  void AttachInterfaces()
{
try
{
ocx = (MCLISTLib._DMcList) GetOcx();
}
catch ( Exception ){}
}
/// <summary>
/// Raises InfoComIn with the sender and arguments it is given. It does nothing when no handler is
/// attached.
/// </summary>
internal void RaiseOnInfoComIn(object sender, System.EventArgs e)
{
if (_DMcListEvents_InfoComInEvent != null)
	_DMcListEvents_InfoComInEvent(sender, e);
}
}
}
