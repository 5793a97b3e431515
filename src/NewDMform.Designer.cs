namespace S1000Dconverter
{
    partial class NewDMform : global::System.Windows.Forms.Form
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
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this.ButtonOK = new MetroFramework.Controls.MetroButton();
            this.ButtonCancel = new MetroFramework.Controls.MetroButton();
            this.TextBoxMI = new MetroFramework.Controls.MetroTextBox();
            this.TextBoxSD = new MetroFramework.Controls.MetroTextBox();
            this.TextBoxSys = new MetroFramework.Controls.MetroTextBox();
            this.TextBoxSubSys = new MetroFramework.Controls.MetroTextBox();
            this.TextBoxSubSubSys = new MetroFramework.Controls.MetroTextBox();
            this.TextBoxUnit = new MetroFramework.Controls.MetroTextBox();
            this.TextBoxDC = new MetroFramework.Controls.MetroTextBox();
            this.TextBoxDCV = new MetroFramework.Controls.MetroTextBox();
            this.TextBoxInfoCode = new MetroFramework.Controls.MetroTextBox();
            this.TextBoxInfoCV = new MetroFramework.Controls.MetroTextBox();
            this.TextBoxLoc = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.CheckBoxDescriptive = new MetroFramework.Controls.MetroCheckBox();
            this.CheckBoxProcedural = new MetroFramework.Controls.MetroCheckBox();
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
            this.ButtonShowInfoCodes = new MetroFramework.Controls.MetroButton();
            this.textBoxTechName = new System.Windows.Forms.TextBox();
            this.textBoxInfoName = new System.Windows.Forms.TextBox();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.ButtonDMRLPicker = new MetroFramework.Controls.MetroButton();
            this.ButtonContinueWithOpenDocument = new MetroFramework.Controls.MetroButton();
            this.CheckBoxIPD = new MetroFramework.Controls.MetroCheckBox();
            this.SuspendLayout();
            // 
            // ButtonOK
            // 
            this.ButtonOK.Location = new System.Drawing.Point(411, 388);
            this.ButtonOK.Margin = new System.Windows.Forms.Padding(4);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(100, 28);
            this.ButtonOK.TabIndex = 17;
            this.ButtonOK.Text = "OK";
            this.ButtonOK.UseSelectable = true;
            this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Location = new System.Drawing.Point(540, 388);
            this.ButtonCancel.Margin = new System.Windows.Forms.Padding(4);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(100, 28);
            this.ButtonCancel.TabIndex = 18;
            this.ButtonCancel.Text = "Cancel";
            this.ButtonCancel.UseSelectable = true;
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // TextBoxMI
            // 
            // 
            // 
            // 
            this.TextBoxMI.CustomButton.Image = null;
            this.TextBoxMI.CustomButton.Location = new System.Drawing.Point(81, 2);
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
            this.TextBoxMI.Location = new System.Drawing.Point(31, 101);
            this.TextBoxMI.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxMI.MaxLength = 32767;
            this.TextBoxMI.Name = "TextBoxMI";
            this.TextBoxMI.PasswordChar = '\0';
            this.TextBoxMI.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.TextBoxMI.SelectedText = "";
            this.TextBoxMI.SelectionLength = 0;
            this.TextBoxMI.SelectionStart = 0;
            this.TextBoxMI.ShortcutsEnabled = true;
            this.TextBoxMI.Size = new System.Drawing.Size(107, 28);
            this.TextBoxMI.TabIndex = 2;
            this.TextBoxMI.UseSelectable = true;
            this.TextBoxMI.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextBoxMI.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.TextBoxMI.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // TextBoxSD
            // 
            // 
            // 
            // 
            this.TextBoxSD.CustomButton.Image = null;
            this.TextBoxSD.CustomButton.Location = new System.Drawing.Point(29, 2);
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
            this.TextBoxSD.Location = new System.Drawing.Point(147, 101);
            this.TextBoxSD.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxSD.MaxLength = 32767;
            this.TextBoxSD.Name = "TextBoxSD";
            this.TextBoxSD.PasswordChar = '\0';
            this.TextBoxSD.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.TextBoxSD.SelectedText = "";
            this.TextBoxSD.SelectionLength = 0;
            this.TextBoxSD.SelectionStart = 0;
            this.TextBoxSD.ShortcutsEnabled = true;
            this.TextBoxSD.Size = new System.Drawing.Size(55, 28);
            this.TextBoxSD.TabIndex = 3;
            this.TextBoxSD.UseSelectable = true;
            this.TextBoxSD.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextBoxSD.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.TextBoxSD.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // TextBoxSys
            // 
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
            this.TextBoxSys.Location = new System.Drawing.Point(209, 101);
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
            this.TextBoxSys.TabIndex = 4;
            this.TextBoxSys.UseSelectable = true;
            this.TextBoxSys.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextBoxSys.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.TextBoxSys.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // TextBoxSubSys
            // 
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
            this.TextBoxSubSys.Location = new System.Drawing.Point(265, 101);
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
            this.TextBoxSubSys.TabIndex = 5;
            this.TextBoxSubSys.UseSelectable = true;
            this.TextBoxSubSys.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextBoxSubSys.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.TextBoxSubSys.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // TextBoxSubSubSys
            // 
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
            this.TextBoxSubSubSys.Location = new System.Drawing.Point(300, 101);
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
            this.TextBoxSubSubSys.TabIndex = 6;
            this.TextBoxSubSubSys.UseSelectable = true;
            this.TextBoxSubSubSys.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextBoxSubSubSys.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.TextBoxSubSubSys.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // TextBoxUnit
            // 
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
            this.TextBoxUnit.Location = new System.Drawing.Point(335, 101);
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
            this.TextBoxUnit.TabIndex = 7;
            this.TextBoxUnit.UseSelectable = true;
            this.TextBoxUnit.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextBoxUnit.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.TextBoxUnit.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // TextBoxDC
            // 
            // 
            // 
            // 
            this.TextBoxDC.CustomButton.Image = null;
            this.TextBoxDC.CustomButton.Location = new System.Drawing.Point(38, 2);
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
            this.TextBoxDC.Location = new System.Drawing.Point(399, 101);
            this.TextBoxDC.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxDC.MaxLength = 32767;
            this.TextBoxDC.Name = "TextBoxDC";
            this.TextBoxDC.PasswordChar = '\0';
            this.TextBoxDC.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.TextBoxDC.SelectedText = "";
            this.TextBoxDC.SelectionLength = 0;
            this.TextBoxDC.SelectionStart = 0;
            this.TextBoxDC.ShortcutsEnabled = true;
            this.TextBoxDC.Size = new System.Drawing.Size(64, 28);
            this.TextBoxDC.TabIndex = 8;
            this.TextBoxDC.UseSelectable = true;
            this.TextBoxDC.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextBoxDC.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.TextBoxDC.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // TextBoxDCV
            // 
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
            this.TextBoxDCV.Location = new System.Drawing.Point(471, 101);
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
            this.TextBoxDCV.TabIndex = 9;
            this.TextBoxDCV.UseSelectable = true;
            this.TextBoxDCV.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextBoxDCV.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.TextBoxDCV.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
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
            this.TextBoxInfoCode.Location = new System.Drawing.Point(516, 101);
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
            this.TextBoxInfoCode.TabIndex = 10;
            this.TextBoxInfoCode.UseSelectable = true;
            this.TextBoxInfoCode.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.TextBoxInfoCode.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // TextBoxInfoCV
            // 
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
            this.TextBoxInfoCV.Location = new System.Drawing.Point(579, 101);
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
            this.TextBoxInfoCV.TabIndex = 11;
            this.TextBoxInfoCV.UseSelectable = true;
            this.TextBoxInfoCV.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextBoxInfoCV.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.TextBoxInfoCV.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // TextBoxLoc
            // 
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
            this.TextBoxLoc.Location = new System.Drawing.Point(613, 101);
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
            this.TextBoxLoc.TabIndex = 12;
            this.TextBoxLoc.UseSelectable = true;
            this.TextBoxLoc.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextBoxLoc.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.TextBoxLoc.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.Location = new System.Drawing.Point(31, 74);
            this.metroLabel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(40, 20);
            this.metroLabel1.TabIndex = 13;
            this.metroLabel1.Text = "DMC";
            // 
            // CheckBoxDescriptive
            // 
            this.CheckBoxDescriptive.AutoSize = true;
            this.CheckBoxDescriptive.Location = new System.Drawing.Point(423, 313);
            this.CheckBoxDescriptive.Margin = new System.Windows.Forms.Padding(4);
            this.CheckBoxDescriptive.Name = "CheckBoxDescriptive";
            this.CheckBoxDescriptive.Size = new System.Drawing.Size(88, 17);
            this.CheckBoxDescriptive.TabIndex = 15;
            this.CheckBoxDescriptive.Text = "Descriptive";
            this.CheckBoxDescriptive.UseSelectable = true;
            this.CheckBoxDescriptive.CheckedChanged += new System.EventHandler(this.CheckBoxDescriptive_CheckedChanged);
            // 
            // CheckBoxProcedural
            // 
            this.CheckBoxProcedural.AutoSize = true;
            this.CheckBoxProcedural.Location = new System.Drawing.Point(551, 313);
            this.CheckBoxProcedural.Margin = new System.Windows.Forms.Padding(4);
            this.CheckBoxProcedural.Name = "CheckBoxProcedural";
            this.CheckBoxProcedural.Size = new System.Drawing.Size(87, 17);
            this.CheckBoxProcedural.TabIndex = 16;
            this.CheckBoxProcedural.Text = "Procedural";
            this.CheckBoxProcedural.UseSelectable = true;
            this.CheckBoxProcedural.CheckedChanged += new System.EventHandler(this.CheckBoxProcedural_CheckedChanged);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(307, 133);
            this.label22.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(14, 16);
            this.label22.TabIndex = 51;
            this.label22.Text = "1";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(621, 133);
            this.label20.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(16, 16);
            this.label20.TabIndex = 50;
            this.label20.Text = "C";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(580, 133);
            this.label19.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(16, 16);
            this.label19.TabIndex = 49;
            this.label19.Text = "B";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(525, 133);
            this.label18.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(28, 16);
            this.label18.TabIndex = 48;
            this.label18.Text = "253";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(479, 133);
            this.label17.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(16, 16);
            this.label17.TabIndex = 47;
            this.label17.Text = "A";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(421, 133);
            this.label16.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(21, 16);
            this.label16.TabIndex = 46;
            this.label16.Text = "01";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(343, 133);
            this.label15.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(21, 16);
            this.label15.TabIndex = 45;
            this.label15.Text = "05";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(275, 133);
            this.label14.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(14, 16);
            this.label14.TabIndex = 44;
            this.label14.Text = "1";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(228, 133);
            this.label13.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(21, 16);
            this.label13.TabIndex = 43;
            this.label13.Text = "29";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(163, 133);
            this.label12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(16, 16);
            this.label12.TabIndex = 42;
            this.label12.Text = "A";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(56, 133);
            this.label11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(52, 16);
            this.label11.TabIndex = 41;
            this.label11.Text = "CRAFT";
            // 
            // ButtonShowInfoCodes
            // 
            this.ButtonShowInfoCodes.Location = new System.Drawing.Point(536, 19);
            this.ButtonShowInfoCodes.Margin = new System.Windows.Forms.Padding(4);
            this.ButtonShowInfoCodes.Name = "ButtonShowInfoCodes";
            this.ButtonShowInfoCodes.Size = new System.Drawing.Size(100, 53);
            this.ButtonShowInfoCodes.TabIndex = 52;
            this.ButtonShowInfoCodes.Text = "InfoCodes";
            this.ButtonShowInfoCodes.UseSelectable = true;
            this.ButtonShowInfoCodes.Click += new System.EventHandler(this.ButtonShowInfoCodes_Click);
            // 
            // textBoxTechName
            // 
            this.textBoxTechName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxTechName.Location = new System.Drawing.Point(31, 190);
            this.textBoxTechName.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxTechName.Name = "textBoxTechName";
            this.textBoxTechName.Size = new System.Drawing.Size(609, 26);
            this.textBoxTechName.TabIndex = 13;
            // 
            // textBoxInfoName
            // 
            this.textBoxInfoName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxInfoName.Location = new System.Drawing.Point(31, 260);
            this.textBoxInfoName.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxInfoName.Name = "textBoxInfoName";
            this.textBoxInfoName.Size = new System.Drawing.Size(607, 26);
            this.textBoxInfoName.TabIndex = 14;
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.Location = new System.Drawing.Point(31, 166);
            this.metroLabel2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(76, 20);
            this.metroLabel2.TabIndex = 55;
            this.metroLabel2.Text = "TechName";
            // 
            // metroLabel3
            // 
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.Location = new System.Drawing.Point(31, 236);
            this.metroLabel3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(70, 20);
            this.metroLabel3.TabIndex = 56;
            this.metroLabel3.Text = "InfoName";
            // 
            // ButtonDMRLPicker
            // 
            this.ButtonDMRLPicker.Location = new System.Drawing.Point(333, 19);
            this.ButtonDMRLPicker.Margin = new System.Windows.Forms.Padding(4);
            this.ButtonDMRLPicker.Name = "ButtonDMRLPicker";
            this.ButtonDMRLPicker.Size = new System.Drawing.Size(175, 53);
            this.ButtonDMRLPicker.TabIndex = 57;
            this.ButtonDMRLPicker.Text = "Pick From DMRL";
            this.ButtonDMRLPicker.UseSelectable = true;
            this.ButtonDMRLPicker.Click += new System.EventHandler(this.ButtonDMRLPicker_Click);
            // 
            // ButtonContinueWithOpenDocument
            // 
            this.ButtonContinueWithOpenDocument.Location = new System.Drawing.Point(37, 363);
            this.ButtonContinueWithOpenDocument.Margin = new System.Windows.Forms.Padding(4);
            this.ButtonContinueWithOpenDocument.Name = "ButtonContinueWithOpenDocument";
            this.ButtonContinueWithOpenDocument.Size = new System.Drawing.Size(216, 53);
            this.ButtonContinueWithOpenDocument.TabIndex = 58;
            this.ButtonContinueWithOpenDocument.Text = "Continue Saved Document";
            this.ButtonContinueWithOpenDocument.UseSelectable = true;
            this.ButtonContinueWithOpenDocument.Click += new System.EventHandler(this.ButtonContinueWithOpenDocument_Click);
            // 
            // CheckBoxIPD
            // 
            this.CheckBoxIPD.AutoSize = true;
            this.CheckBoxIPD.Location = new System.Drawing.Point(276, 313);
            this.CheckBoxIPD.Margin = new System.Windows.Forms.Padding(4);
            this.CheckBoxIPD.Name = "CheckBoxIPD";
            this.CheckBoxIPD.Size = new System.Drawing.Size(114, 17);
            this.CheckBoxIPD.TabIndex = 59;
            this.CheckBoxIPD.Text = "Illustrated Parts";
            this.CheckBoxIPD.UseSelectable = true;
            this.CheckBoxIPD.CheckedChanged += new System.EventHandler(this.CheckBoxIPD_CheckedChanged);
            // 
            // NewDMform
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(671, 444);
            this.Controls.Add(this.CheckBoxIPD);
            this.Controls.Add(this.ButtonContinueWithOpenDocument);
            this.Controls.Add(this.ButtonDMRLPicker);
            this.Controls.Add(this.metroLabel3);
            this.Controls.Add(this.metroLabel2);
            this.Controls.Add(this.textBoxInfoName);
            this.Controls.Add(this.textBoxTechName);
            this.Controls.Add(this.ButtonShowInfoCodes);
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
            this.Controls.Add(this.CheckBoxProcedural);
            this.Controls.Add(this.CheckBoxDescriptive);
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
            this.Name = "NewDMform";
            this.Padding = new System.Windows.Forms.Padding(27, 74, 27, 25);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New Data Module";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Microsoft.Office.Interop.Word.Document currentDocument;
        private ContentControlTagging preTag;
        private DataModule dm;
        private NewDMTaskPane newDMTaskPane;
        private Microsoft.Office.Tools.CustomTaskPane myNewDMTaskPane;
        private MetroFramework.Controls.MetroButton ButtonOK;
        private MetroFramework.Controls.MetroButton ButtonCancel;
        private MetroFramework.Controls.MetroTextBox TextBoxMI;
        private MetroFramework.Controls.MetroTextBox TextBoxSD;
        private MetroFramework.Controls.MetroTextBox TextBoxSys;
        private MetroFramework.Controls.MetroTextBox TextBoxSubSys;
        private MetroFramework.Controls.MetroTextBox TextBoxSubSubSys;
        private MetroFramework.Controls.MetroTextBox TextBoxUnit;
        private MetroFramework.Controls.MetroTextBox TextBoxDC;
        private MetroFramework.Controls.MetroTextBox TextBoxDCV;
        private MetroFramework.Controls.MetroTextBox TextBoxInfoCode;
        private MetroFramework.Controls.MetroTextBox TextBoxInfoCV;
        private MetroFramework.Controls.MetroTextBox TextBoxLoc;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroCheckBox CheckBoxDescriptive;
        private MetroFramework.Controls.MetroCheckBox CheckBoxProcedural;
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
        private MetroFramework.Controls.MetroButton ButtonShowInfoCodes;
        private System.Windows.Forms.TextBox textBoxTechName;
        private System.Windows.Forms.TextBox textBoxInfoName;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private MetroFramework.Controls.MetroLabel metroLabel3;
        private MetroFramework.Controls.MetroButton ButtonDMRLPicker;
        private MetroFramework.Controls.MetroButton ButtonContinueWithOpenDocument;
        private MetroFramework.Controls.MetroCheckBox CheckBoxIPD;
    }
}
