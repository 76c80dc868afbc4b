using System;
using System.Windows.Forms;

namespace AxMCLISTLib 
{
	/// <summary>
	/// Receives the control's event interface calls and forwards each one to the wrapped parent.
	/// </summary>
	public class AxMcListEventMulticaster : MCLISTLib._DMcListEvents 
	{
		private AxMcList parent;
		
		public AxMcListEventMulticaster(AxMcList parent) 
		{
			this.parent = parent;
		}

		public virtual void InfoComIn() 
		{
			System.EventArgs e = new System.EventArgs();
			// Raises it with parent as sender and empty arguments.
			parent.RaiseOnInfoComIn(parent, e);
		}

	}
}
