/*
 * Splits the view into a camera list on the left and a CtlLayoutTabControl on the right, with a
 * draggable splitter between them.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CustomControls;
using Blue.Windows.Controls;

namespace Galdafen.CameraManager.Controls.Cameras
{
	public class CtlLayout : System.Windows.Forms.UserControl
	{
		private CtlCameraPhotoList _plv;
		private CtlLayoutTabControl _layoutPanel;
		private System.Windows.Forms.Panel leftPanel;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel panelRight;
		private System.ComponentModel.Container components = null;

		public CtlLayout()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			// The children are created after InitializeComponent because leftPanel and panelRight
			// must exist first; each child fills its panel, so moving the splitter resizes both.
			_plv=new CtlCameraPhotoList();
			_plv.Dock=DockStyle.Fill;
			
			this.leftPanel.Controls.Add(_plv);

			_layoutPanel=new CtlLayoutTabControl();	
			_layoutPanel.Dock=DockStyle.Fill;

			this.panelRight.Controls.Add(_layoutPanel);
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.leftPanel = new System.Windows.Forms.Panel();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.panelRight = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// leftPanel
			// 
			this.leftPanel.Dock = System.Windows.Forms.DockStyle.Left;
			this.leftPanel.Location = new System.Drawing.Point(0, 0);
			this.leftPanel.Name = "leftPanel";
			this.leftPanel.Size = new System.Drawing.Size(216, 512);
			this.leftPanel.TabIndex = 0;
			// 
			// splitter1
			// 
			this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.splitter1.Location = new System.Drawing.Point(216, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(3, 512);
			this.splitter1.TabIndex = 1;
			this.splitter1.TabStop = false;
			// 
			// panelRight
			// 
			this.panelRight.AutoScroll = true;
			this.panelRight.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelRight.Location = new System.Drawing.Point(219, 0);
			this.panelRight.Name = "panelRight";
			this.panelRight.Size = new System.Drawing.Size(477, 512);
			this.panelRight.TabIndex = 2;
			// 
			// CtlLayout
			// 
			this.Controls.Add(this.panelRight);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.leftPanel);
			this.Name = "CtlLayout";
			this.Size = new System.Drawing.Size(696, 512);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
