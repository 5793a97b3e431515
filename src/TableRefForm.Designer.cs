namespace S1000Dconverter
{
    partial class TableRefForm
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
            this.TextBoxTableNo = new MetroFramework.Controls.MetroTextBox();
            this.ButtonOK = new MetroFramework.Controls.MetroButton();
            this.ButtonCancel = new MetroFramework.Controls.MetroButton();
            this.SuspendLayout();
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.Location = new System.Drawing.Point(31, 34);
            this.metroLabel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(67, 20);
            this.metroLabel1.TabIndex = 0;
            this.metroLabel1.Text = "Table No.";
            // 
            // TextBoxTableNo
            // 
            this.TextBoxTableNo.CustomButton.Image = null;
            this.TextBoxTableNo.CustomButton.Location = new System.Drawing.Point(73, 2);
            this.TextBoxTableNo.CustomButton.Name = "";
            this.TextBoxTableNo.CustomButton.Size = new System.Drawing.Size(23, 23);
            this.TextBoxTableNo.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.TextBoxTableNo.CustomButton.TabIndex = 1;
            this.TextBoxTableNo.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.TextBoxTableNo.CustomButton.UseSelectable = true;
            this.TextBoxTableNo.CustomButton.Visible = false;
            this.TextBoxTableNo.Lines = new string[0];
            this.TextBoxTableNo.Location = new System.Drawing.Point(31, 61);
            this.TextBoxTableNo.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxTableNo.MaxLength = 32767;
            this.TextBoxTableNo.Name = "TextBoxTableNo";
            this.TextBoxTableNo.PasswordChar = '\0';
            this.TextBoxTableNo.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.TextBoxTableNo.SelectedText = "";
            this.TextBoxTableNo.SelectionLength = 0;
            this.TextBoxTableNo.SelectionStart = 0;
            this.TextBoxTableNo.ShortcutsEnabled = true;
            this.TextBoxTableNo.Size = new System.Drawing.Size(99, 28);
            this.TextBoxTableNo.TabIndex = 1;
            this.TextBoxTableNo.UseSelectable = true;
            this.TextBoxTableNo.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.TextBoxTableNo.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // ButtonOK
            // 
            this.ButtonOK.Location = new System.Drawing.Point(54, 129);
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
            this.ButtonCancel.Location = new System.Drawing.Point(162, 129);
            this.ButtonCancel.Margin = new System.Windows.Forms.Padding(4);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(100, 28);
            this.ButtonCancel.TabIndex = 3;
            this.ButtonCancel.Text = "Cancel";
            this.ButtonCancel.UseSelectable = true;
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // TableRefForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(291, 179);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonOK);
            this.Controls.Add(this.TextBoxTableNo);
            this.Controls.Add(this.metroLabel1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "TableRefForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Table XReference";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroTextBox TextBoxTableNo;
        private MetroFramework.Controls.MetroButton ButtonOK;
        private MetroFramework.Controls.MetroButton ButtonCancel;
    }
}
