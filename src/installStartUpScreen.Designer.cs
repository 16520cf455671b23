namespace WinInstallStart {
    partial class installStartUpScreen {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WinInstallStart.installStartUpScreen));
            this.headingText = new System.Windows.Forms.Label();
            this.installProduct_1 = new System.Windows.Forms.LinkLabel();
            this.viewDocumentation = new System.Windows.Forms.LinkLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.detailText = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // headingText
            // 
            resources.ApplyResources(this.headingText, "headingText");
            this.headingText.BackColor = System.Drawing.Color.Transparent;
            this.headingText.ForeColor = System.Drawing.Color.OrangeRed;
            this.headingText.Name = "headingText";
            // 
            // installProduct_1
            // 
            resources.ApplyResources(this.installProduct_1, "installProduct_1");
            this.installProduct_1.BackColor = System.Drawing.Color.Transparent;
            this.installProduct_1.Name = "installProduct_1";
            this.installProduct_1.TabStop = true;
            this.installProduct_1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.installProduct_1_LinkClicked);
            // 
            // viewDocumentation
            // 
            resources.ApplyResources(this.viewDocumentation, "viewDocumentation");
            this.viewDocumentation.BackColor = System.Drawing.Color.Transparent;
            this.viewDocumentation.Name = "viewDocumentation";
            this.viewDocumentation.TabStop = true;
            this.viewDocumentation.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.viewDocumentation_LinkClicked);
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.detailText);
            this.panel2.Name = "panel2";
            // 
            // detailText
            // 
            this.detailText.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.detailText, "detailText");
            this.detailText.ForeColor = System.Drawing.Color.Black;
            this.detailText.Name = "detailText";
            this.detailText.UseCompatibleTextRendering = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImage = global::WinInstallStart.Properties.Resources.happyserver;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // installStartUpScreen
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::WinInstallStart.Properties.Resources.R1_total;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.viewDocumentation);
            this.Controls.Add(this.installProduct_1);
            this.Controls.Add(this.headingText);
            this.Controls.Add(this.panel2);
            this.DoubleBuffered = true;
            this.MaximizeBox = false;
            this.Name = "installStartUpScreen";
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label headingText;
        private System.Windows.Forms.LinkLabel installProduct_1;
        private System.Windows.Forms.LinkLabel viewDocumentation;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label detailText;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
