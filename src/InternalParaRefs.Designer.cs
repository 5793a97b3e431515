namespace S1000Dconverter
{
    partial class InternalParaRefs
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.listBoxRefMarkers = new System.Windows.Forms.ListBox();
            this.ButtonOK = new MetroFramework.Controls.MetroButton();
            this.ButtonCancel = new MetroFramework.Controls.MetroButton();
            this.SuspendLayout();
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.Location = new System.Drawing.Point(31, 20);
            this.metroLabel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(90, 20);
            this.metroLabel1.TabIndex = 0;
            this.metroLabel1.Text = "Ref. Markers";
            // 
            // listBoxRefMarkers
            // 
            this.listBoxRefMarkers.FormattingEnabled = true;
            this.listBoxRefMarkers.ItemHeight = 16;
            this.listBoxRefMarkers.Location = new System.Drawing.Point(31, 47);
            this.listBoxRefMarkers.Margin = new System.Windows.Forms.Padding(4);
            this.listBoxRefMarkers.Name = "listBoxRefMarkers";
            this.listBoxRefMarkers.Size = new System.Drawing.Size(231, 164);
            this.listBoxRefMarkers.TabIndex = 1;
            this.listBoxRefMarkers.DoubleClick += new System.EventHandler(this.listBoxRefMarkers_DoubleClick);
            // 
            // ButtonOK
            // 
            this.ButtonOK.Location = new System.Drawing.Point(54, 229);
            this.ButtonOK.Margin = new System.Windows.Forms.Padding(4);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(100, 28);
            this.ButtonOK.TabIndex = 2;
            this.ButtonOK.Text = "OK";
            this.ButtonOK.UseSelectable = true;
            this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Location = new System.Drawing.Point(162, 229);
            this.ButtonCancel.Margin = new System.Windows.Forms.Padding(4);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(100, 28);
            this.ButtonCancel.TabIndex = 3;
            this.ButtonCancel.Text = "Cancel";
            this.ButtonCancel.UseSelectable = true;
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // InternalParaRefs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(291, 279);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonOK);
            this.Controls.Add(this.listBoxRefMarkers);
            this.Controls.Add(this.metroLabel1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "InternalParaRefs";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Step/Para Reference";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private MetroFramework.Controls.MetroLabel metroLabel1;
        private System.Windows.Forms.ListBox listBoxRefMarkers;
        private MetroFramework.Controls.MetroButton ButtonOK;
        private MetroFramework.Controls.MetroButton ButtonCancel;
    }
}
