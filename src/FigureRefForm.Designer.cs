namespace S1000Dconverter
{
    partial class FigureRefForm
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
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.TextBoxFigNo = new MetroFramework.Controls.MetroTextBox();
            this.ButtonOK = new MetroFramework.Controls.MetroButton();
            this.ButtonCancel = new MetroFramework.Controls.MetroButton();
            this.TextBoxFigItemNo = new MetroFramework.Controls.MetroTextBox();
            this.SuspendLayout();
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.Location = new System.Drawing.Point(31, 34);
            this.metroLabel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(53, 20);
            this.metroLabel1.TabIndex = 0;
            this.metroLabel1.Text = "Fig No.";
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.Location = new System.Drawing.Point(181, 34);
            this.metroLabel2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(62, 20);
            this.metroLabel2.TabIndex = 1;
            this.metroLabel2.Text = "Item No.";
            // 
            // TextBoxFigNo
            // 
            this.TextBoxFigNo.CustomButton.Image = null;
            this.TextBoxFigNo.CustomButton.Location = new System.Drawing.Point(73, 2);
            this.TextBoxFigNo.CustomButton.Name = "";
            this.TextBoxFigNo.CustomButton.Size = new System.Drawing.Size(23, 23);
            this.TextBoxFigNo.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.TextBoxFigNo.CustomButton.TabIndex = 1;
            this.TextBoxFigNo.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.TextBoxFigNo.CustomButton.UseSelectable = true;
            this.TextBoxFigNo.CustomButton.Visible = false;
            this.TextBoxFigNo.Lines = new string[0];
            this.TextBoxFigNo.Location = new System.Drawing.Point(31, 61);
            this.TextBoxFigNo.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxFigNo.MaxLength = 32767;
            this.TextBoxFigNo.Name = "TextBoxFigNo";
            this.TextBoxFigNo.PasswordChar = '\0';
            this.TextBoxFigNo.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.TextBoxFigNo.SelectedText = "";
            this.TextBoxFigNo.SelectionLength = 0;
            this.TextBoxFigNo.SelectionStart = 0;
            this.TextBoxFigNo.ShortcutsEnabled = true;
            this.TextBoxFigNo.Size = new System.Drawing.Size(99, 28);
            this.TextBoxFigNo.TabIndex = 2;
            this.TextBoxFigNo.UseSelectable = true;
            this.TextBoxFigNo.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.TextBoxFigNo.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // ButtonOK
            // 
            this.ButtonOK.Location = new System.Drawing.Point(54, 129);
            this.ButtonOK.Margin = new System.Windows.Forms.Padding(4);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(100, 28);
            this.ButtonOK.TabIndex = 4;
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
            this.ButtonCancel.TabIndex = 5;
            this.ButtonCancel.Text = "Cancel";
            this.ButtonCancel.UseSelectable = true;
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // TextBoxFigItemNo
            // 
            this.TextBoxFigItemNo.CustomButton.Image = null;
            this.TextBoxFigItemNo.CustomButton.Location = new System.Drawing.Point(55, 2);
            this.TextBoxFigItemNo.CustomButton.Name = "";
            this.TextBoxFigItemNo.CustomButton.Size = new System.Drawing.Size(23, 23);
            this.TextBoxFigItemNo.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.TextBoxFigItemNo.CustomButton.TabIndex = 1;
            this.TextBoxFigItemNo.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.TextBoxFigItemNo.CustomButton.UseSelectable = true;
            this.TextBoxFigItemNo.CustomButton.Visible = false;
            this.TextBoxFigItemNo.Lines = new string[0];
            this.TextBoxFigItemNo.Location = new System.Drawing.Point(181, 61);
            this.TextBoxFigItemNo.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxFigItemNo.MaxLength = 32767;
            this.TextBoxFigItemNo.Name = "TextBoxFigItemNo";
            this.TextBoxFigItemNo.PasswordChar = '\0';
            this.TextBoxFigItemNo.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.TextBoxFigItemNo.SelectedText = "";
            this.TextBoxFigItemNo.SelectionLength = 0;
            this.TextBoxFigItemNo.SelectionStart = 0;
            this.TextBoxFigItemNo.ShortcutsEnabled = true;
            this.TextBoxFigItemNo.Size = new System.Drawing.Size(81, 28);
            this.TextBoxFigItemNo.TabIndex = 3;
            this.TextBoxFigItemNo.UseSelectable = true;
            this.TextBoxFigItemNo.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.TextBoxFigItemNo.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // FigureRefForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(291, 179);
            this.Controls.Add(this.TextBoxFigItemNo);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonOK);
            this.Controls.Add(this.TextBoxFigNo);
            this.Controls.Add(this.metroLabel2);
            this.Controls.Add(this.metroLabel1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FigureRefForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Figure XReference";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private MetroFramework.Controls.MetroTextBox TextBoxFigNo;
        private MetroFramework.Controls.MetroButton ButtonOK;
        private MetroFramework.Controls.MetroButton ButtonCancel;
        private MetroFramework.Controls.MetroTextBox TextBoxFigItemNo;
    }
}
