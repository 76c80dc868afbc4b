/*
 * Hosts a camera layout editor under a toolbar that picks a 4-, 9-, 13- or 16-viewer grid, with
 * Load and Save buttons below it, and keeps the caption naming the layout being edited. Toolbar
 * clicks go through toolBar1_ButtonClick. It checks the editor's StatusChanged flag first, so
 * unsaved changes can be saved, dropped, or kept by cancelling before the grid is switched. The
 * embedded layout panel does the saving and loading; this control only calls it and then rewrites
 * the caption from its LayoutName.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Galdafen.CameraManager.Controls.Viwers;
using Galdafen.CameraManager.Controls.ChannelSetting;

namespace Galdafen.CameraManager.Controls.Cameras
{
    /// <summary>
    /// Summary description for CtlLayoutTabControl.
    /// </summary> 
    public class CtlLayoutTabControl : CynBasePanel
    {
        private System.Windows.Forms.Panel centerPanel;
        private System.Windows.Forms.ToolBar toolBar1;
        private System.Windows.Forms.ToolBarButton view4;
        private System.Windows.Forms.ToolBarButton view9;
        private System.Windows.Forms.ToolBarButton view13;
        private System.Windows.Forms.ToolBarButton view16;
        private CtlCameraLayoutPanel ctlCameraLayoutPanel1;
        private PinkieControls.ButtonXP btnLoad;
        private PinkieControls.ButtonXP btnSave;
        /// <summary>
        /// Fixed prefix of every caption this control sets; the part after it either names the
        /// layout or says a new one is being edited.
        /// </summary>
        private string _ViewSettings = "View Settings";
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public CtlLayoutTabControl()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            this.SetPanelSize();
            // Starts in the new-layout state, replacing the plain "View Settings" caption that
            // InitializeComponent sets.
            CaptionText = this._ViewSettings + " - [New Layout Edit]";
            
            
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.centerPanel = new System.Windows.Forms.Panel();
            this.ctlCameraLayoutPanel1 = new Galdafen.CameraManager.Controls.Cameras.CtlCameraLayoutPanel();
            this.toolBar1 = new System.Windows.Forms.ToolBar();
            this.view4 = new System.Windows.Forms.ToolBarButton();
            this.view9 = new System.Windows.Forms.ToolBarButton();
            this.view13 = new System.Windows.Forms.ToolBarButton();
            this.view16 = new System.Windows.Forms.ToolBarButton();
            this.btnLoad = new PinkieControls.ButtonXP();
            this.btnSave = new PinkieControls.ButtonXP();
            this.centerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // centerPanel
            // 
            this.centerPanel.Controls.Add(this.ctlCameraLayoutPanel1);
            this.centerPanel.Controls.Add(this.toolBar1);
            this.centerPanel.Location = new System.Drawing.Point(0, 24);
            this.centerPanel.Name = "centerPanel";
            this.centerPanel.Size = new System.Drawing.Size(656, 472);
            this.centerPanel.TabIndex = 1;
            // 
            // ctlCameraLayoutPanel1
            // 
            this.ctlCameraLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.ctlCameraLayoutPanel1.Location = new System.Drawing.Point(8, 48);
            this.ctlCameraLayoutPanel1.Name = "ctlCameraLayoutPanel1";
            this.ctlCameraLayoutPanel1.Size = new System.Drawing.Size(632, 424);
            this.ctlCameraLayoutPanel1.TabIndex = 1;
            // 
            // toolBar1
            // 
            this.toolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
                                                                                         this.view4,
                                                                                         this.view9,
                                                                                         this.view13,
                                                                                         this.view16});
            this.toolBar1.ButtonSize = new System.Drawing.Size(90, 20);
            this.toolBar1.DropDownArrows = true;
            this.toolBar1.Location = new System.Drawing.Point(0, 0);
            this.toolBar1.Name = "toolBar1";
            this.toolBar1.ShowToolTips = true;
            this.toolBar1.Size = new System.Drawing.Size(656, 28);
            this.toolBar1.TabIndex = 0;
            this.toolBar1.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
            this.toolBar1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);
            // 
            // view4
            // 
            this.view4.Tag = "4";
            this.view4.Text = "4 Viewers";
            // 
            // view9
            // 
            this.view9.Tag = "9";
            this.view9.Text = "9 Viewers";
            // 
            // view13
            // 
            this.view13.Tag = "13";
            this.view13.Text = "13 Views";
            // 
            // view16
            // 
            this.view16.Tag = "16";
            this.view16.Text = "16 Views";
            // 
            // btnLoad
            // 
            this.btnLoad.BackColor = System.Drawing.Color.FromArgb(0, 192, 192, 192);
            this.btnLoad.DefaultScheme = true;
            this.btnLoad.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnLoad.Hint = "";
            this.btnLoad.Location = new System.Drawing.Point(208, 504);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.btnLoad.Size = new System.Drawing.Size(88, 24);
            this.btnLoad.TabIndex = 5;
            this.btnLoad.Text = "Load";
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(0, 192, 192, 192);
            this.btnSave.DefaultScheme = true;
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSave.Hint = "";
            this.btnSave.Location = new System.Drawing.Point(392, 504);
            this.btnSave.Name = "btnSave";
            this.btnSave.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.btnSave.Size = new System.Drawing.Size(88, 24);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // CtlLayoutTabControl
            // 
            this.CaptionText = "View Settings";
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.centerPanel);
            this.Name = "CtlLayoutTabControl";
            this.Size = new System.Drawing.Size(656, 544);
            this.SizeChanged += new System.EventHandler(this.CtlLayoutTabControl_SizeChanged);
            this.Controls.SetChildIndex(this.centerPanel, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.btnLoad, 0);
            this.centerPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private void CtlLayoutTabControl_SizeChanged(object sender, System.EventArgs e)
        {
            // Resizing goes through the same sizing step the constructor runs right after
            // InitializeComponent.
            this.SetPanelSize();
        }

        private void SetPanelSize()
        {
        }

        /// <summary>
        /// Runs when any toolbar button is clicked. The button's Tag string, not its text, picks
        /// the ChannelType. A tag other than "4", "9", "13" or "16" leaves the grid unchanged but
        /// still resets the caption.
        /// </summary>
        private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            // Unsaved changes in the editor turn a plain grid switch into a three-way
            // Yes/No/Cancel prompt.
            if (this.ctlCameraLayoutPanel1.StatusChanged)
            {
                DialogResult result=MessageBox.Show("Cameras has modified,Do you want to save modifies?",
                    "Save",
                    MessageBoxButtons.YesNoCancel);
                if (result == DialogResult.Yes)
                {
                    // On Yes the layout is saved; once the save went through, the click is
                    // handled again with nothing left to save, which switches the grid. A save
                    // that was declined leaves the grid as it is.
                    this.SaveLayout();
                    if (!this.ctlCameraLayoutPanel1.StatusChanged)
                    {
                        this.toolBar1_ButtonClick(sender, e);
                        return;
                    }
                }
                else if (result == DialogResult.No)
                {

                    // On No, the pending changes are discarded by clearing the flag before the
                    // grid is switched, so the editor no longer counts as modified.
                    this.ctlCameraLayoutPanel1.StatusChanged = false;
                    switch (e.Button.Tag.ToString())
                    {
                        case "4":
                            this.ctlCameraLayoutPanel1.Channel = ChannelType.FOUR;
                            break;
                        case "9":
                            this.ctlCameraLayoutPanel1.Channel = ChannelType.NINE;
                            break;
                        case "13":
                            this.ctlCameraLayoutPanel1.Channel = ChannelType.THIRTEEN;
                            break;
                        case "16":
                            this.ctlCameraLayoutPanel1.Channel = ChannelType.SIXTEEN;
                            break;
                    }
                    CaptionText = this._ViewSettings + " - [New Layout Edit]";
                }
                else
                {
                    // Cancel leaves the grid, the modified flag and the caption all untouched.
                    return;
                }
            }
            else
            {
                switch (e.Button.Tag.ToString())
                {
                    case "4":
                        this.ctlCameraLayoutPanel1.Channel = ChannelType.FOUR;
                        break;
                    case "9":
                        this.ctlCameraLayoutPanel1.Channel = ChannelType.NINE;
                        break;
                    case "13":
                        this.ctlCameraLayoutPanel1.Channel = ChannelType.THIRTEEN;
                        break;
                    case "16":
                        this.ctlCameraLayoutPanel1.Channel = ChannelType.SIXTEEN;
                        break;
                }
            }
            // Every path that reaches this line resets the caption to the unnamed new-layout text;
            // after a save that went through, that is the new grid's caption.
            CaptionText = this._ViewSettings + " - [New Layout Edit]";
        }

        /// <summary>
        /// The Save button and the Yes answer in toolBar1_ButtonClick share SaveLayout, so both
        /// update the caption the same way.
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            this.SaveLayout();
        }

        /// <summary>
        /// Delegates the save to the layout panel, then names the layout in the caption; for
        /// example, a layout named Lobby gives "View Settings- [Lobby Edit]".
        /// </summary>
        private void SaveLayout()
        {
            this.ctlCameraLayoutPanel1.SaveLayout();
            CaptionText = this._ViewSettings + "- [" + ctlCameraLayoutPanel1.LayoutName + " Edit]";

        }

        /// <summary>
        /// Loads through the panel and shows the loaded layout's name in the caption in the same
        /// form SaveLayout uses.
        /// </summary>
        private void btnLoad_Click(object sender, System.EventArgs e)
        {
            this.ctlCameraLayoutPanel1.LoadLayout();
            CaptionText = this._ViewSettings + "- [" + ctlCameraLayoutPanel1.LayoutName + " Edit]";
        }
    }
}
