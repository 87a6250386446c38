namespace EasyTVRadio
{
    partial class frmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tvwCountries = new System.Windows.Forms.TreeView();
            this.imlTree = new System.Windows.Forms.ImageList(this.components);
            this.splitter = new System.Windows.Forms.Splitter();
            this.lvwChannels = new System.Windows.Forms.ListView();
            this.imlChannels = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // tvwCountries
            // 
            this.tvwCountries.Dock = System.Windows.Forms.DockStyle.Left;
            this.tvwCountries.HideSelection = false;
            this.tvwCountries.ImageList = this.imlTree;
            this.tvwCountries.Name = "tvwCountries";
            this.tvwCountries.Size = new System.Drawing.Size(180, 420);
            this.tvwCountries.TabIndex = 0;
            this.tvwCountries.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvwCountries_AfterSelect);
            // 
            // imlTree
            // 
            this.imlTree.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imlTree.ImageSize = new System.Drawing.Size(16, 16);
            // 
            // splitter
            // 
            this.splitter.Location = new System.Drawing.Point(180, 0);
            this.splitter.Name = "splitter";
            this.splitter.Size = new System.Drawing.Size(3, 420);
            this.splitter.TabIndex = 1;
            this.splitter.TabStop = false;
            // 
            // lvwChannels
            // 
            this.lvwChannels.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwChannels.FullRowSelect = true;
            this.lvwChannels.MultiSelect = false;
            this.lvwChannels.Name = "lvwChannels";
            this.lvwChannels.SmallImageList = this.imlChannels;
            this.lvwChannels.TabIndex = 2;
            this.lvwChannels.View = System.Windows.Forms.View.Details;
            this.lvwChannels.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvwChannels_ColumnClick);
            // 
            // imlChannels
            // 
            this.imlChannels.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imlChannels.ImageSize = new System.Drawing.Size(16, 16);
            // 
            // frmMain
            // 
            this.ClientSize = new System.Drawing.Size(820, 420);
            this.Controls.Add(this.lvwChannels);
            this.Controls.Add(this.splitter);
            this.Controls.Add(this.tvwCountries);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Easy TV Radio";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TreeView tvwCountries;
        private System.Windows.Forms.ImageList imlTree;
        private System.Windows.Forms.Splitter splitter;
        private System.Windows.Forms.ListView lvwChannels;
        private System.Windows.Forms.ImageList imlChannels;
    }
}
