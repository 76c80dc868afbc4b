// STAND-IN for System.Windows.Forms.AxHost, the host of ActiveX controls. Mono's AxHost throws
// NotSupportedException when its handle is made, and there is no COM here. This one is a plain
// Control that creates the managed stand-in class whose [Guid] equals the wrapper's CLSID (never a
// [ComImport] class), at EndInit or when its handle is made, then calls AttachInterfaces and
// CreateSink; a stand-in that is a Control is docked inside it. Compiled into the library, this
// source type wins over Mono's own there (CS0436).
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace System.Windows.Forms
{
	public abstract class AxHost : Control, ISupportInitialize
	{
		private readonly Guid _Clsid;
		private object _Instance;
		private bool _Initializing;

		protected AxHost(string clsid)
		{
			_Clsid = new Guid(clsid);
		}

		/// <summary>
		/// The persisted state of the control; the stand-ins keep none.
		/// </summary>
		public State OcxState { get; set; }

		public void BeginInit()
		{
			_Initializing = true;
		}

		public void EndInit()
		{
			_Initializing = false;
			CreateOcx();
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			if (!_Initializing)
			{
				CreateOcx();
			}
		}

		protected object GetOcx()
		{
			return _Instance;
		}

		protected virtual void AttachInterfaces()
		{
		}

		protected virtual void CreateSink()
		{
		}

		protected virtual void DetachSink()
		{
		}

		private void CreateOcx()
		{
			if (_Instance != null)
			{
				return;
			}
			foreach (Type t in typeof(AxHost).Assembly.GetTypes())
			{
				if (!t.IsImport && !t.IsAbstract && t.IsClass && t.IsDefined(typeof(GuidAttribute), false) && t.GUID == _Clsid)
				{
					_Instance = Activator.CreateInstance(t);
					break;
				}
			}
			if (_Instance == null)
			{
				throw new InvalidActiveXStateException("CLSID {" + _Clsid + "}", ActiveXInvokeKind.MethodInvoke);
			}
			Control control = _Instance as Control;
			if (control != null)
			{
				control.Dock = DockStyle.Fill;
				Controls.Add(control);
			}
			AttachInterfaces();
			CreateSink();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && _Instance != null)
			{
				DetachSink();
			}
			base.Dispose(disposing);
		}

		public class State
		{
		}

		public enum ActiveXInvokeKind
		{
			MethodInvoke,
			PropertyGet,
			PropertySet
		}

		public class InvalidActiveXStateException : Exception
		{
			public InvalidActiveXStateException(string name, ActiveXInvokeKind kind)
				: base("ActiveX control not ready: " + kind + " " + name)
			{
			}
		}

		[AttributeUsage(AttributeTargets.Class)]
		public sealed class ClsidAttribute : Attribute
		{
			private readonly string _Value;

			public ClsidAttribute(string clsid)
			{
				_Value = clsid;
			}

			public string Value
			{
				get { return _Value; }
			}
		}

		/// <summary>
		/// Hands the event sink to the stand-in, which raises its events on every sink it holds.
		/// </summary>
		public class ConnectionPointCookie
		{
			private readonly List<object> _Sinks;
			private readonly object _Sink;

			public ConnectionPointCookie(object source, object sink, Type events)
			{
				if (!events.IsInstanceOfType(sink) || !(source is IActiveXEventSource))
				{
					throw new InvalidCastException("no connection point for " + events.Name);
				}
				_Sinks = ((IActiveXEventSource)source).Sinks;
				_Sink = sink;
				_Sinks.Add(sink);
			}

			public void Disconnect()
			{
				_Sinks.Remove(_Sink);
			}
		}
	}

	/// <summary>
	/// An ActiveX stand-in that raises events: the sinks that ConnectionPointCookie hands it.
	/// </summary>
	public interface IActiveXEventSource
	{
		List<object> Sinks { get; }
	}
}
