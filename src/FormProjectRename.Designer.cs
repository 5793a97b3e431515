namespace S1000Dconverter
{
    partial class FormProjectRename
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
            this.TextBoxProjName = new MetroFramework.Controls.MetroTextBox();
            this.ButtonSaveProjName = new MetroFramework.Controls.MetroButton();
            this.ButtonCancal = new MetroFramework.Controls.MetroButton();
            this.SuspendLayout();
            // 
            // TextBoxProjName
            // 
            this.TextBoxProjName.CustomButton.Image = null;
            this.TextBoxProjName.CustomButton.Location = new System.Drawing.Point(324, 1);
            this.TextBoxProjName.CustomButton.Name = "";
            this.TextBoxProjName.CustomButton.Size = new System.Drawing.Size(21, 21);
            this.TextBoxProjName.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.TextBoxProjName.CustomButton.TabIndex = 1;
            this.TextBoxProjName.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.TextBoxProjName.CustomButton.UseSelectable = true;
            this.TextBoxProjName.CustomButton.Visible = false;
            this.TextBoxProjName.Lines = new string[0];
            this.TextBoxProjName.Location = new System.Drawing.Point(19, 43);
            this.TextBoxProjName.MaxLength = 32767;
            this.TextBoxProjName.Name = "TextBoxProjName";
            this.TextBoxProjName.PasswordChar = '\0';
            this.TextBoxProjName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.TextBoxProjName.SelectedText = "";
            this.TextBoxProjName.SelectionLength = 0;
            this.TextBoxProjName.SelectionStart = 0;
            this.TextBoxProjName.ShortcutsEnabled = true;
            this.TextBoxProjName.Size = new System.Drawing.Size(346, 23);
            this.TextBoxProjName.TabIndex = 0;
            this.TextBoxProjName.UseSelectable = true;
            this.TextBoxProjName.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.TextBoxProjName.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // ButtonSaveProjName
            // 
            this.ButtonSaveProjName.Location = new System.Drawing.Point(290, 94);
            this.ButtonSaveProjName.Name = "ButtonSaveProjName";
            this.ButtonSaveProjName.Size = new System.Drawing.Size(75, 23);
            this.ButtonSaveProjName.TabIndex = 1;
            this.ButtonSaveProjName.Text = "Save";
            this.ButtonSaveProjName.UseSelectable = true;
            this.ButtonSaveProjName.Click += new System.EventHandler(this.ButtonSaveProjName_Click);
            // 
            // ButtonCancal
            // 
            this.ButtonCancal.Location = new System.Drawing.Point(209, 94);
            this.ButtonCancal.Name = "ButtonCancal";
            this.ButtonCancal.Size = new System.Drawing.Size(75, 23);
            this.ButtonCancal.TabIndex = 2;
            this.ButtonCancal.Text = "Cancel";
            this.ButtonCancal.UseSelectable = true;
            this.ButtonCancal.Click += new System.EventHandler(this.ButtonCancal_Click);
            // 
            // FormProjectRename
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(402, 145);
            this.Controls.Add(this.ButtonCancal);
            this.Controls.Add(this.ButtonSaveProjName);
            this.Controls.Add(this.TextBoxProjName);
            this.Name = "FormProjectRename";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Rename Project";
            this.ResumeLayout(false);
        }

        private MetroFramework.Controls.MetroTextBox TextBoxProjName;
        private MetroFramework.Controls.MetroButton ButtonSaveProjName;
        private MetroFramework.Controls.MetroButton ButtonCancal;
    }
}
