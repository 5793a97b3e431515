namespace S1000Dconverter
{
    partial class RefDMForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.label22 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.TextBoxLoc = new MetroFramework.Controls.MetroTextBox();
            this.TextBoxInfoCV = new MetroFramework.Controls.MetroTextBox();
            this.TextBoxInfoCode = new MetroFramework.Controls.MetroTextBox();
            this.TextBoxDCV = new MetroFramework.Controls.MetroTextBox();
            this.TextBoxDC = new MetroFramework.Controls.MetroTextBox();
            this.TextBoxUnit = new MetroFramework.Controls.MetroTextBox();
            this.TextBoxSubSubSys = new MetroFramework.Controls.MetroTextBox();
            this.TextBoxSubSys = new MetroFramework.Controls.MetroTextBox();
            this.TextBoxSys = new MetroFramework.Controls.MetroTextBox();
            this.TextBoxSD = new MetroFramework.Controls.MetroTextBox();
            this.TextBoxMI = new MetroFramework.Controls.MetroTextBox();
            this.ButtonCancel = new MetroFramework.Controls.MetroButton();
            this.ButtonOK = new MetroFramework.Controls.MetroButton();
            this.ButtonDMRLPicker = new MetroFramework.Controls.MetroButton();
            this.SuspendLayout();
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(290, 84);
            this.label22.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(14, 16);
            this.label22.TabIndex = 76;
            this.label22.Text = "1";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(591, 84);
            this.label20.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(16, 16);
            this.label20.TabIndex = 75;
            this.label20.Text = "C";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(550, 84);
            this.label19.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(16, 16);
            this.label19.TabIndex = 74;
            this.label19.Text = "B";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(495, 84);
            this.label18.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(28, 16);
            this.label18.TabIndex = 73;
            this.label18.Text = "253";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(449, 84);
            this.label17.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(16, 16);
            this.label17.TabIndex = 72;
            this.label17.Text = "A";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(389, 84);
            this.label16.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(21, 16);
            this.label16.TabIndex = 71;
            this.label16.Text = "01";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(329, 84);
            this.label15.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(21, 16);
            this.label15.TabIndex = 70;
            this.label15.Text = "05";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(259, 84);
            this.label14.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(14, 16);
            this.label14.TabIndex = 69;
            this.label14.Text = "1";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(210, 84);
            this.label13.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(21, 16);
            this.label13.TabIndex = 68;
            this.label13.Text = "29";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(130, 84);
            this.label12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(16, 16);
            this.label12.TabIndex = 67;
            this.label12.Text = "A";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(18, 84);
            this.label11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(23, 16);
            this.label11.TabIndex = 66;
            this.label11.Text = "1B";
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.Location = new System.Drawing.Point(18, 25);
            this.metroLabel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(40, 20);
            this.metroLabel1.TabIndex = 65;
            this.metroLabel1.Text = "DMC";
            // 
            // TextBoxLoc
            // 
            this.TextBoxLoc.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            // 
            // 
            // 
            this.TextBoxLoc.CustomButton.Image = null;
            this.TextBoxLoc.CustomButton.Location = new System.Drawing.Point(1, 2);
            this.TextBoxLoc.CustomButton.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxLoc.CustomButton.Name = "";
            this.TextBoxLoc.CustomButton.Size = new System.Drawing.Size(23, 23);
            this.TextBoxLoc.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.TextBoxLoc.CustomButton.TabIndex = 1;
            this.TextBoxLoc.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.TextBoxLoc.CustomButton.UseSelectable = true;
            this.TextBoxLoc.CustomButton.Visible = false;
            this.TextBoxLoc.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.TextBoxLoc.Lines = new string[0];
            this.TextBoxLoc.Location = new System.Drawing.Point(583, 52);
            this.TextBoxLoc.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxLoc.MaxLength = 32767;
            this.TextBoxLoc.Name = "TextBoxLoc";
            this.TextBoxLoc.PasswordChar = '\0';
            this.TextBoxLoc.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.TextBoxLoc.SelectedText = "";
            this.TextBoxLoc.SelectionLength = 0;
            this.TextBoxLoc.SelectionStart = 0;
            this.TextBoxLoc.ShortcutsEnabled = true;
            this.TextBoxLoc.Size = new System.Drawing.Size(27, 28);
            this.TextBoxLoc.TabIndex = 64;
            this.TextBoxLoc.UseSelectable = true;
            this.TextBoxLoc.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.TextBoxLoc.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // TextBoxInfoCV
            // 
            this.TextBoxInfoCV.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            // 
            // 
            // 
            this.TextBoxInfoCV.CustomButton.Image = null;
            this.TextBoxInfoCV.CustomButton.Location = new System.Drawing.Point(1, 2);
            this.TextBoxInfoCV.CustomButton.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxInfoCV.CustomButton.Name = "";
            this.TextBoxInfoCV.CustomButton.Size = new System.Drawing.Size(23, 23);
            this.TextBoxInfoCV.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.TextBoxInfoCV.CustomButton.TabIndex = 1;
            this.TextBoxInfoCV.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.TextBoxInfoCV.CustomButton.UseSelectable = true;
            this.TextBoxInfoCV.CustomButton.Visible = false;
            this.TextBoxInfoCV.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.TextBoxInfoCV.Lines = new string[0];
            this.TextBoxInfoCV.Location = new System.Drawing.Point(549, 52);
            this.TextBoxInfoCV.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxInfoCV.MaxLength = 32767;
            this.TextBoxInfoCV.Name = "TextBoxInfoCV";
            this.TextBoxInfoCV.PasswordChar = '\0';
            this.TextBoxInfoCV.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.TextBoxInfoCV.SelectedText = "";
            this.TextBoxInfoCV.SelectionLength = 0;
            this.TextBoxInfoCV.SelectionStart = 0;
            this.TextBoxInfoCV.ShortcutsEnabled = true;
            this.TextBoxInfoCV.Size = new System.Drawing.Size(27, 28);
            this.TextBoxInfoCV.TabIndex = 63;
            this.TextBoxInfoCV.UseSelectable = true;
            this.TextBoxInfoCV.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.TextBoxInfoCV.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // TextBoxInfoCode
            // 
            this.TextBoxInfoCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            // 
            // 
            // 
            this.TextBoxInfoCode.CustomButton.Image = null;
            this.TextBoxInfoCode.CustomButton.Location = new System.Drawing.Point(30, 2);
            this.TextBoxInfoCode.CustomButton.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxInfoCode.CustomButton.Name = "";
            this.TextBoxInfoCode.CustomButton.Size = new System.Drawing.Size(23, 23);
            this.TextBoxInfoCode.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.TextBoxInfoCode.CustomButton.TabIndex = 1;
            this.TextBoxInfoCode.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.TextBoxInfoCode.CustomButton.UseSelectable = true;
            this.TextBoxInfoCode.CustomButton.Visible = false;
            this.TextBoxInfoCode.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.TextBoxInfoCode.Lines = new string[0];
            this.TextBoxInfoCode.Location = new System.Drawing.Point(486, 52);
            this.TextBoxInfoCode.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxInfoCode.MaxLength = 32767;
            this.TextBoxInfoCode.Name = "TextBoxInfoCode";
            this.TextBoxInfoCode.PasswordChar = '\0';
            this.TextBoxInfoCode.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.TextBoxInfoCode.SelectedText = "";
            this.TextBoxInfoCode.SelectionLength = 0;
            this.TextBoxInfoCode.SelectionStart = 0;
            this.TextBoxInfoCode.ShortcutsEnabled = true;
            this.TextBoxInfoCode.Size = new System.Drawing.Size(56, 28);
            this.TextBoxInfoCode.TabIndex = 62;
            this.TextBoxInfoCode.UseSelectable = true;
            this.TextBoxInfoCode.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.TextBoxInfoCode.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // TextBoxDCV
            // 
            this.TextBoxDCV.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            // 
            // 
            // 
            this.TextBoxDCV.CustomButton.Image = null;
            this.TextBoxDCV.CustomButton.Location = new System.Drawing.Point(11, 2);
            this.TextBoxDCV.CustomButton.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxDCV.CustomButton.Name = "";
            this.TextBoxDCV.CustomButton.Size = new System.Drawing.Size(23, 23);
            this.TextBoxDCV.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.TextBoxDCV.CustomButton.TabIndex = 1;
            this.TextBoxDCV.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.TextBoxDCV.CustomButton.UseSelectable = true;
            this.TextBoxDCV.CustomButton.Visible = false;
            this.TextBoxDCV.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.TextBoxDCV.Lines = new string[0];
            this.TextBoxDCV.Location = new System.Drawing.Point(441, 52);
            this.TextBoxDCV.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxDCV.MaxLength = 32767;
            this.TextBoxDCV.Name = "TextBoxDCV";
            this.TextBoxDCV.PasswordChar = '\0';
            this.TextBoxDCV.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.TextBoxDCV.SelectedText = "";
            this.TextBoxDCV.SelectionLength = 0;
            this.TextBoxDCV.SelectionStart = 0;
            this.TextBoxDCV.ShortcutsEnabled = true;
            this.TextBoxDCV.Size = new System.Drawing.Size(37, 28);
            this.TextBoxDCV.TabIndex = 61;
            this.TextBoxDCV.UseSelectable = true;
            this.TextBoxDCV.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.TextBoxDCV.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // TextBoxDC
            // 
            this.TextBoxDC.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            // 
            // 
            // 
            this.TextBoxDC.CustomButton.Image = null;
            this.TextBoxDC.CustomButton.Location = new System.Drawing.Point(26, 2);
            this.TextBoxDC.CustomButton.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxDC.CustomButton.Name = "";
            this.TextBoxDC.CustomButton.Size = new System.Drawing.Size(23, 23);
            this.TextBoxDC.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.TextBoxDC.CustomButton.TabIndex = 1;
            this.TextBoxDC.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.TextBoxDC.CustomButton.UseSelectable = true;
            this.TextBoxDC.CustomButton.Visible = false;
            this.TextBoxDC.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.TextBoxDC.Lines = new string[0];
            this.TextBoxDC.Location = new System.Drawing.Point(381, 52);
            this.TextBoxDC.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxDC.MaxLength = 32767;
            this.TextBoxDC.Name = "TextBoxDC";
            this.TextBoxDC.PasswordChar = '\0';
            this.TextBoxDC.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.TextBoxDC.SelectedText = "";
            this.TextBoxDC.SelectionLength = 0;
            this.TextBoxDC.SelectionStart = 0;
            this.TextBoxDC.ShortcutsEnabled = true;
            this.TextBoxDC.Size = new System.Drawing.Size(52, 28);
            this.TextBoxDC.TabIndex = 60;
            this.TextBoxDC.UseSelectable = true;
            this.TextBoxDC.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.TextBoxDC.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // TextBoxUnit
            // 
            this.TextBoxUnit.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            // 
            // 
            // 
            this.TextBoxUnit.CustomButton.Image = null;
            this.TextBoxUnit.CustomButton.Location = new System.Drawing.Point(27, 2);
            this.TextBoxUnit.CustomButton.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxUnit.CustomButton.Name = "";
            this.TextBoxUnit.CustomButton.Size = new System.Drawing.Size(23, 23);
            this.TextBoxUnit.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.TextBoxUnit.CustomButton.TabIndex = 1;
            this.TextBoxUnit.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.TextBoxUnit.CustomButton.UseSelectable = true;
            this.TextBoxUnit.CustomButton.Visible = false;
            this.TextBoxUnit.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.TextBoxUnit.Lines = new string[0];
            this.TextBoxUnit.Location = new System.Drawing.Point(319, 52);
            this.TextBoxUnit.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxUnit.MaxLength = 32767;
            this.TextBoxUnit.Name = "TextBoxUnit";
            this.TextBoxUnit.PasswordChar = '\0';
            this.TextBoxUnit.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.TextBoxUnit.SelectedText = "";
            this.TextBoxUnit.SelectionLength = 0;
            this.TextBoxUnit.SelectionStart = 0;
            this.TextBoxUnit.ShortcutsEnabled = true;
            this.TextBoxUnit.Size = new System.Drawing.Size(53, 28);
            this.TextBoxUnit.TabIndex = 59;
            this.TextBoxUnit.UseSelectable = true;
            this.TextBoxUnit.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.TextBoxUnit.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // TextBoxSubSubSys
            // 
            this.TextBoxSubSubSys.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            // 
            // 
            // 
            this.TextBoxSubSubSys.CustomButton.Image = null;
            this.TextBoxSubSubSys.CustomButton.Location = new System.Drawing.Point(1, 2);
            this.TextBoxSubSubSys.CustomButton.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxSubSubSys.CustomButton.Name = "";
            this.TextBoxSubSubSys.CustomButton.Size = new System.Drawing.Size(23, 23);
            this.TextBoxSubSubSys.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.TextBoxSubSubSys.CustomButton.TabIndex = 1;
            this.TextBoxSubSubSys.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.TextBoxSubSubSys.CustomButton.UseSelectable = true;
            this.TextBoxSubSubSys.CustomButton.Visible = false;
            this.TextBoxSubSubSys.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.TextBoxSubSubSys.Lines = new string[0];
            this.TextBoxSubSubSys.Location = new System.Drawing.Point(285, 52);
            this.TextBoxSubSubSys.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxSubSubSys.MaxLength = 32767;
            this.TextBoxSubSubSys.Name = "TextBoxSubSubSys";
            this.TextBoxSubSubSys.PasswordChar = '\0';
            this.TextBoxSubSubSys.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.TextBoxSubSubSys.SelectedText = "";
            this.TextBoxSubSubSys.SelectionLength = 0;
            this.TextBoxSubSubSys.SelectionStart = 0;
            this.TextBoxSubSubSys.ShortcutsEnabled = true;
            this.TextBoxSubSubSys.Size = new System.Drawing.Size(27, 28);
            this.TextBoxSubSubSys.TabIndex = 58;
            this.TextBoxSubSubSys.UseSelectable = true;
            this.TextBoxSubSubSys.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.TextBoxSubSubSys.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // TextBoxSubSys
            // 
            this.TextBoxSubSys.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            // 
            // 
            // 
            this.TextBoxSubSys.CustomButton.Image = null;
            this.TextBoxSubSys.CustomButton.Location = new System.Drawing.Point(1, 2);
            this.TextBoxSubSys.CustomButton.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxSubSys.CustomButton.Name = "";
            this.TextBoxSubSys.CustomButton.Size = new System.Drawing.Size(23, 23);
            this.TextBoxSubSys.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.TextBoxSubSys.CustomButton.TabIndex = 1;
            this.TextBoxSubSys.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.TextBoxSubSys.CustomButton.UseSelectable = true;
            this.TextBoxSubSys.CustomButton.Visible = false;
            this.TextBoxSubSys.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.TextBoxSubSys.Lines = new string[0];
            this.TextBoxSubSys.Location = new System.Drawing.Point(250, 52);
            this.TextBoxSubSys.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxSubSys.MaxLength = 32767;
            this.TextBoxSubSys.Name = "TextBoxSubSys";
            this.TextBoxSubSys.PasswordChar = '\0';
            this.TextBoxSubSys.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.TextBoxSubSys.SelectedText = "";
            this.TextBoxSubSys.SelectionLength = 0;
            this.TextBoxSubSys.SelectionStart = 0;
            this.TextBoxSubSys.ShortcutsEnabled = true;
            this.TextBoxSubSys.Size = new System.Drawing.Size(27, 28);
            this.TextBoxSubSys.TabIndex = 57;
            this.TextBoxSubSys.UseSelectable = true;
            this.TextBoxSubSys.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.TextBoxSubSys.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // TextBoxSys
            // 
            this.TextBoxSys.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            // 
            // 
            // 
            this.TextBoxSys.CustomButton.Image = null;
            this.TextBoxSys.CustomButton.Location = new System.Drawing.Point(18, 2);
            this.TextBoxSys.CustomButton.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxSys.CustomButton.Name = "";
            this.TextBoxSys.CustomButton.Size = new System.Drawing.Size(23, 23);
            this.TextBoxSys.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.TextBoxSys.CustomButton.TabIndex = 1;
            this.TextBoxSys.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.TextBoxSys.CustomButton.UseSelectable = true;
            this.TextBoxSys.CustomButton.Visible = false;
            this.TextBoxSys.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.TextBoxSys.Lines = new string[0];
            this.TextBoxSys.Location = new System.Drawing.Point(198, 52);
            this.TextBoxSys.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxSys.MaxLength = 32767;
            this.TextBoxSys.Name = "TextBoxSys";
            this.TextBoxSys.PasswordChar = '\0';
            this.TextBoxSys.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.TextBoxSys.SelectedText = "";
            this.TextBoxSys.SelectionLength = 0;
            this.TextBoxSys.SelectionStart = 0;
            this.TextBoxSys.ShortcutsEnabled = true;
            this.TextBoxSys.Size = new System.Drawing.Size(44, 28);
            this.TextBoxSys.TabIndex = 56;
            this.TextBoxSys.UseSelectable = true;
            this.TextBoxSys.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.TextBoxSys.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // TextBoxSD
            // 
            this.TextBoxSD.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            // 
            // 
            // 
            this.TextBoxSD.CustomButton.Image = null;
            this.TextBoxSD.CustomButton.Location = new System.Drawing.Point(37, 2);
            this.TextBoxSD.CustomButton.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxSD.CustomButton.Name = "";
            this.TextBoxSD.CustomButton.Size = new System.Drawing.Size(23, 23);
            this.TextBoxSD.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.TextBoxSD.CustomButton.TabIndex = 1;
            this.TextBoxSD.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.TextBoxSD.CustomButton.UseSelectable = true;
            this.TextBoxSD.CustomButton.Visible = false;
            this.TextBoxSD.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.TextBoxSD.Lines = new string[0];
            this.TextBoxSD.Location = new System.Drawing.Point(127, 52);
            this.TextBoxSD.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxSD.MaxLength = 32767;
            this.TextBoxSD.Name = "TextBoxSD";
            this.TextBoxSD.PasswordChar = '\0';
            this.TextBoxSD.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.TextBoxSD.SelectedText = "";
            this.TextBoxSD.SelectionLength = 0;
            this.TextBoxSD.SelectionStart = 0;
            this.TextBoxSD.ShortcutsEnabled = true;
            this.TextBoxSD.Size = new System.Drawing.Size(63, 28);
            this.TextBoxSD.TabIndex = 55;
            this.TextBoxSD.UseSelectable = true;
            this.TextBoxSD.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.TextBoxSD.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // TextBoxMI
            // 
            this.TextBoxMI.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            // 
            // 
            // 
            this.TextBoxMI.CustomButton.Image = null;
            this.TextBoxMI.CustomButton.Location = new System.Drawing.Point(75, 2);
            this.TextBoxMI.CustomButton.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxMI.CustomButton.Name = "";
            this.TextBoxMI.CustomButton.Size = new System.Drawing.Size(23, 23);
            this.TextBoxMI.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.TextBoxMI.CustomButton.TabIndex = 1;
            this.TextBoxMI.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.TextBoxMI.CustomButton.UseSelectable = true;
            this.TextBoxMI.CustomButton.Visible = false;
            this.TextBoxMI.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.TextBoxMI.Lines = new string[0];
            this.TextBoxMI.Location = new System.Drawing.Point(18, 52);
            this.TextBoxMI.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxMI.MaxLength = 32767;
            this.TextBoxMI.Name = "TextBoxMI";
            this.TextBoxMI.PasswordChar = '\0';
            this.TextBoxMI.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.TextBoxMI.SelectedText = "";
            this.TextBoxMI.SelectionLength = 0;
            this.TextBoxMI.SelectionStart = 0;
            this.TextBoxMI.ShortcutsEnabled = true;
            this.TextBoxMI.Size = new System.Drawing.Size(101, 28);
            this.TextBoxMI.TabIndex = 54;
            this.TextBoxMI.UseSelectable = true;
            this.TextBoxMI.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.TextBoxMI.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Location = new System.Drawing.Point(510, 144);
            this.ButtonCancel.Margin = new System.Windows.Forms.Padding(4);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(100, 28);
            this.ButtonCancel.TabIndex = 53;
            this.ButtonCancel.Text = "Cancel";
            this.ButtonCancel.UseSelectable = true;
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // ButtonOK
            // 
            this.ButtonOK.Location = new System.Drawing.Point(393, 144);
            this.ButtonOK.Margin = new System.Windows.Forms.Padding(4);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(100, 28);
            this.ButtonOK.TabIndex = 52;
            this.ButtonOK.Text = "OK";
            this.ButtonOK.UseSelectable = true;
            this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // ButtonDMRLPicker
            // 
            this.ButtonDMRLPicker.Location = new System.Drawing.Point(18, 127);
            this.ButtonDMRLPicker.Margin = new System.Windows.Forms.Padding(4);
            this.ButtonDMRLPicker.Name = "ButtonDMRLPicker";
            this.ButtonDMRLPicker.Size = new System.Drawing.Size(157, 46);
            this.ButtonDMRLPicker.TabIndex = 77;
            this.ButtonDMRLPicker.Text = "Pick from DMRL";
            this.ButtonDMRLPicker.UseSelectable = true;
            this.ButtonDMRLPicker.Click += new System.EventHandler(this.ButtonDMRLPicker_Click);
            // 
            // RefDMForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(643, 198);
            this.Controls.Add(this.ButtonDMRLPicker);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.metroLabel1);
            this.Controls.Add(this.TextBoxLoc);
            this.Controls.Add(this.TextBoxInfoCV);
            this.Controls.Add(this.TextBoxInfoCode);
            this.Controls.Add(this.TextBoxDCV);
            this.Controls.Add(this.TextBoxDC);
            this.Controls.Add(this.TextBoxUnit);
            this.Controls.Add(this.TextBoxSubSubSys);
            this.Controls.Add(this.TextBoxSubSys);
            this.Controls.Add(this.TextBoxSys);
            this.Controls.Add(this.TextBoxSD);
            this.Controls.Add(this.TextBoxMI);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonOK);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "RefDMForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DM Reference";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroTextBox TextBoxLoc;
        private MetroFramework.Controls.MetroTextBox TextBoxInfoCV;
        private MetroFramework.Controls.MetroTextBox TextBoxInfoCode;
        private MetroFramework.Controls.MetroTextBox TextBoxDCV;
        private MetroFramework.Controls.MetroTextBox TextBoxDC;
        private MetroFramework.Controls.MetroTextBox TextBoxUnit;
        private MetroFramework.Controls.MetroTextBox TextBoxSubSubSys;
        private MetroFramework.Controls.MetroTextBox TextBoxSubSys;
        private MetroFramework.Controls.MetroTextBox TextBoxSys;
        private MetroFramework.Controls.MetroTextBox TextBoxSD;
        private MetroFramework.Controls.MetroTextBox TextBoxMI;
        private MetroFramework.Controls.MetroButton ButtonCancel;
        private MetroFramework.Controls.MetroButton ButtonOK;
        private MetroFramework.Controls.MetroButton ButtonDMRLPicker;
    }
}
