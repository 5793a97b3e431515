using MetroFramework.Controls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml.XPath;

namespace S1000Dconverter
{
    public partial class SettingsForm : Form
    {
        private MetroFramework.Controls.MetroButton ButtonOK;
        private MetroFramework.Controls.MetroButton ButtonCancel;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroTextBox TextBoxOrig;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private MetroFramework.Controls.MetroLabel metroLabel3;
        private MetroFramework.Controls.MetroTextBox TextBoxRPCCage;
        /// <summary>
        /// Together with metroLabel20, metroLabel19, TextBoxSequenceNumber, metroLabel16 and
        /// TextBoxICN2, this box lays out the ICN pattern left to right. With the defaults it reads
        /// "ICN - MI - SDC - SNS - A - CAGE - 00001 - A-01-01". Keep the controls' X positions in
        /// that order.
        /// </summary>
        private MetroFramework.Controls.MetroTextBox TextBoxICNshortCage;
        private MetroFramework.Controls.MetroLabel metroLabel6;
        private MetroFramework.Controls.MetroLabel metroLabel7;
        private MetroFramework.Controls.MetroLabel metroLabel8;
        private MetroFramework.Controls.MetroLabel metroLabel9;
        private MetroFramework.Controls.MetroLabel metroLabel10;
        private MetroFramework.Controls.MetroLabel metroLabel11;
        /// <summary>
        /// Each cross-reference prefix box ("fig-", "tab-", "seq-", "spa-", "sup-") has a
        /// starting-number box on the same row, each defaulting to "0001". The two sets of boxes
        /// must stay paired by row.
        /// </summary>
        private MetroFramework.Controls.MetroTextBox TextBoxFigures;
        private MetroFramework.Controls.MetroTextBox TextBoxTables;
        private MetroFramework.Controls.MetroTextBox TextBoxSupportEquip;
        private MetroFramework.Controls.MetroTextBox TextBoxSpares;
        private MetroFramework.Controls.MetroTextBox TextBoxSupplies;
        private MetroFramework.Controls.MetroLabel metroLabel12;
        private MetroFramework.Controls.MetroTextBox TextBoxLanguage;
        private MetroFramework.Controls.MetroTextBox TextBoxSecurity;
        private MetroFramework.Controls.MetroLabel metroLabel13;
        private MetroFramework.Controls.MetroLabel metroLabel16;
        private MetroFramework.Controls.MetroTextBox TextBoxSequenceNumber;
        private MetroFramework.Controls.MetroTextBox TextBoxDMRLfile;
        private MetroFramework.Controls.MetroLabel metroLabel4;
        private MetroFramework.Controls.MetroButton ButtonDMRLselect;
        private MetroFramework.Controls.MetroTextBox TextBoxFigNumber;
        private MetroFramework.Controls.MetroTextBox TextBoxTableNumber;
        private MetroFramework.Controls.MetroTextBox TextBoxSupEqNumber;
        private MetroFramework.Controls.MetroTextBox TextBoxSpareNumber;
        private MetroFramework.Controls.MetroTextBox TextBoxSupplyNumber;
        private MetroFramework.Controls.MetroTextBox TextBoxICN2;
        /// <summary>
        /// Selection is handled on DropDownClosed, not on SelectedIndexChanged, despite the
        /// handler's name. A choice made with the keyboard while the list stays closed does not
        /// fire the handler until the drop-down is opened and closed.
        /// </summary>
        private MetroFramework.Controls.MetroComboBox comboBoxProject;
        private MetroFramework.Controls.MetroLabel metroLabel14;
        private MetroFramework.Controls.MetroButton ButtonNewProject;
        /// <summary>
        /// The four schema entries are fixed here, and the designer sets no selected index. The
        /// combo starts empty unless code elsewhere selects an item.
        /// </summary>
        private MetroFramework.Controls.MetroComboBox comboBoxSchema;
        private MetroFramework.Controls.MetroLabel metroLabel17;
        private MetroFramework.Controls.MetroButton ButtonPageCreditSelect;
        private MetroFramework.Controls.MetroLabel metroLabel18;
        private MetroFramework.Controls.MetroTextBox TextBoxPageCredit;
        private MetroFramework.Controls.MetroCheckBox CheckBoxHighlightStyledText;
        /// <summary>
        /// This box starts checked, so "Show Container DMC" is on unless a loaded setting clears
        /// it.
        /// </summary>
        private MetroFramework.Controls.MetroCheckBox CheckBoxForceContainerDMC;
        private MetroFramework.Controls.MetroLabel metroLabel19;
        private MetroFramework.Controls.MetroLabel metroLabel20;
        private MetroFramework.Controls.MetroButton buttonRegisterCreditFile;
        private MetroFramework.Controls.MetroLabel metroLabel5;
        /// <summary>
        /// This label starts at "0" until the credit count is written to it.
        /// </summary>
        private MetroFramework.Controls.MetroLabel labelPageCreditsRemaining;
        private MetroFramework.Controls.MetroTextBox TextBoxCountry;
        private MetroFramework.Controls.MetroLabel metroLabel15;
        /// <summary>
        /// Issue "001" and in-work "00" are plain text with the stock 32767 MaxLength. Nothing here
        /// limits them to digits or a fixed width.
        /// </summary>
        private MetroFramework.Controls.MetroTextBox TextBoxDMIssue;
        private MetroFramework.Controls.MetroLabel metroLabel21;
        private MetroFramework.Controls.MetroTextBox TextBoxInWorkNumber;
        private MetroFramework.Controls.MetroLabel metroLabel22;
        private MetroFramework.Controls.MetroLabel metroLabel23;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private GroupBox groupBox4;
        private MetroFramework.Controls.MetroButton ButtonPurchaseCredits;
        private GroupBox groupBox5;
        /// <summary>
        /// Every BREX code box forces upper case except BrexTextBoxInfoCode. Its default "022" is
        /// digits only, and any letters typed there keep the case they were entered in.
        /// </summary>
        private MetroFramework.Controls.MetroTextBox BrexTextBoxLoc;
        private MetroFramework.Controls.MetroTextBox BrexTextBoxInfoCV;
        private MetroFramework.Controls.MetroTextBox BrexTextBoxInfoCode;
        private MetroFramework.Controls.MetroTextBox BrexTextBoxDCV;
        private MetroFramework.Controls.MetroTextBox BrexTextBoxDC;
        private MetroFramework.Controls.MetroTextBox BrexTextBoxUnit;
        private MetroFramework.Controls.MetroTextBox BrexTextBoxSubSubSys;
        private MetroFramework.Controls.MetroTextBox BrexTextBoxSubSys;
        private MetroFramework.Controls.MetroTextBox BrexTextBoxSys;
        private MetroFramework.Controls.MetroTextBox BrexTextBoxSD;
        private MetroFramework.Controls.MetroTextBox BrexTextBoxMI;
        private MetroFramework.Controls.MetroLabel metroLabel24;
        /// <summary>
        /// This button starts disabled in the designer, so its click handler can only run if code
        /// elsewhere enables it.
        /// </summary>
        private MetroFramework.Controls.MetroButton buttonSolrazoConnection;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private GroupBox groupBox8;
        /// <summary>
        /// The Generate CIR and Edit Excel Template buttons, with their labels, in each CIR group
        /// are hidden and wired to no Click handler. Only the Choose buttons act on this tab.
        /// </summary>
        private MetroFramework.Controls.MetroButton metroButton9;
        private MetroFramework.Controls.MetroLabel metroLabel31;
        private MetroFramework.Controls.MetroButton metroButton10;
        private MetroFramework.Controls.MetroTextBox textBoxWarningsCIRfile;
        private MetroFramework.Controls.MetroButton burronWarningsChoose;
        private MetroFramework.Controls.MetroLabel metroLabel32;
        private GroupBox Supplies;
        private MetroFramework.Controls.MetroButton metroButton6;
        private MetroFramework.Controls.MetroLabel metroLabel29;
        private MetroFramework.Controls.MetroButton metroButton7;
        private MetroFramework.Controls.MetroTextBox textBoxSuppliesCIRfile;
        private MetroFramework.Controls.MetroButton buttonSuppliesChoose;
        private MetroFramework.Controls.MetroLabel metroLabel30;
        private GroupBox groupBox7;
        private MetroFramework.Controls.MetroButton metroButton3;
        private MetroFramework.Controls.MetroLabel metroLabel27;
        private MetroFramework.Controls.MetroButton metroButton4;
        private MetroFramework.Controls.MetroTextBox textBoxSparesCIRfile;
        private MetroFramework.Controls.MetroButton ButtonSparesChoose;
        private MetroFramework.Controls.MetroLabel metroLabel28;
        private GroupBox groupBox6;
        private MetroFramework.Controls.MetroButton metroButton2;
        private MetroFramework.Controls.MetroLabel metroLabel26;
        private MetroFramework.Controls.MetroButton metroButton1;
        private MetroFramework.Controls.MetroTextBox textBoxToolsCIRfile;
        private MetroFramework.Controls.MetroButton buttonChooseToolCIR;
        private MetroFramework.Controls.MetroLabel metroLabel25;
        private GroupBox groupBox9;
        private MetroFramework.Controls.MetroButton metroButton12;
        private MetroFramework.Controls.MetroLabel metroLabel33;
        private MetroFramework.Controls.MetroButton metroButton13;
        private MetroFramework.Controls.MetroTextBox textBoxCautionsCIRfile;
        private MetroFramework.Controls.MetroButton buttonCautionChoose;
        private MetroFramework.Controls.MetroLabel metroLabel34;

        /// <summary>
        /// Designer-generated layout. Each SuspendLayout call must pair with a ResumeLayout call at
        /// the end. With AutoScaleMode.None, every Location and Size stays in raw pixels and is not
        /// rescaled for DPI, so moved controls must be repositioned by hand.
        /// </summary>
        private void InitializeComponent()
        {
            this.ButtonOK = new MetroFramework.Controls.MetroButton();
            this.ButtonCancel = new MetroFramework.Controls.MetroButton();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.TextBoxOrig = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.TextBoxRPCCage = new MetroFramework.Controls.MetroTextBox();
            this.TextBoxICNshortCage = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel6 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel7 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel8 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel9 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel10 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel11 = new MetroFramework.Controls.MetroLabel();
            this.TextBoxFigures = new MetroFramework.Controls.MetroTextBox();
            this.TextBoxTables = new MetroFramework.Controls.MetroTextBox();
            this.TextBoxSupportEquip = new MetroFramework.Controls.MetroTextBox();
            this.TextBoxSpares = new MetroFramework.Controls.MetroTextBox();
            this.TextBoxSupplies = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel12 = new MetroFramework.Controls.MetroLabel();
            this.TextBoxLanguage = new MetroFramework.Controls.MetroTextBox();
            this.TextBoxSecurity = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel13 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel16 = new MetroFramework.Controls.MetroLabel();
            this.TextBoxSequenceNumber = new MetroFramework.Controls.MetroTextBox();
            this.TextBoxDMRLfile = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel4 = new MetroFramework.Controls.MetroLabel();
            this.ButtonDMRLselect = new MetroFramework.Controls.MetroButton();
            this.TextBoxFigNumber = new MetroFramework.Controls.MetroTextBox();
            this.TextBoxTableNumber = new MetroFramework.Controls.MetroTextBox();
            this.TextBoxSupEqNumber = new MetroFramework.Controls.MetroTextBox();
            this.TextBoxSpareNumber = new MetroFramework.Controls.MetroTextBox();
            this.TextBoxSupplyNumber = new MetroFramework.Controls.MetroTextBox();
            this.TextBoxICN2 = new MetroFramework.Controls.MetroTextBox();
            this.comboBoxProject = new MetroFramework.Controls.MetroComboBox();
            this.metroLabel14 = new MetroFramework.Controls.MetroLabel();
            this.ButtonNewProject = new MetroFramework.Controls.MetroButton();
            this.comboBoxSchema = new MetroFramework.Controls.MetroComboBox();
            this.metroLabel17 = new MetroFramework.Controls.MetroLabel();
            this.ButtonPageCreditSelect = new MetroFramework.Controls.MetroButton();
            this.metroLabel18 = new MetroFramework.Controls.MetroLabel();
            this.TextBoxPageCredit = new MetroFramework.Controls.MetroTextBox();
            this.CheckBoxHighlightStyledText = new MetroFramework.Controls.MetroCheckBox();
            this.CheckBoxForceContainerDMC = new MetroFramework.Controls.MetroCheckBox();
            this.metroLabel19 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel20 = new MetroFramework.Controls.MetroLabel();
            this.buttonRegisterCreditFile = new MetroFramework.Controls.MetroButton();
            this.metroLabel5 = new MetroFramework.Controls.MetroLabel();
            this.labelPageCreditsRemaining = new MetroFramework.Controls.MetroLabel();
            this.TextBoxCountry = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel15 = new MetroFramework.Controls.MetroLabel();
            this.TextBoxDMIssue = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel21 = new MetroFramework.Controls.MetroLabel();
            this.TextBoxInWorkNumber = new MetroFramework.Controls.MetroTextBox();
            this.metroLabel22 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel23 = new MetroFramework.Controls.MetroLabel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.ButtonPurchaseCredits = new MetroFramework.Controls.MetroButton();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.metroLabel24 = new MetroFramework.Controls.MetroLabel();
            this.BrexTextBoxLoc = new MetroFramework.Controls.MetroTextBox();
            this.BrexTextBoxInfoCV = new MetroFramework.Controls.MetroTextBox();
            this.BrexTextBoxInfoCode = new MetroFramework.Controls.MetroTextBox();
            this.BrexTextBoxDCV = new MetroFramework.Controls.MetroTextBox();
            this.BrexTextBoxDC = new MetroFramework.Controls.MetroTextBox();
            this.BrexTextBoxUnit = new MetroFramework.Controls.MetroTextBox();
            this.BrexTextBoxSubSubSys = new MetroFramework.Controls.MetroTextBox();
            this.BrexTextBoxSubSys = new MetroFramework.Controls.MetroTextBox();
            this.BrexTextBoxSys = new MetroFramework.Controls.MetroTextBox();
            this.BrexTextBoxSD = new MetroFramework.Controls.MetroTextBox();
            this.BrexTextBoxMI = new MetroFramework.Controls.MetroTextBox();
            this.buttonSolrazoConnection = new MetroFramework.Controls.MetroButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.metroButton12 = new MetroFramework.Controls.MetroButton();
            this.metroLabel33 = new MetroFramework.Controls.MetroLabel();
            this.metroButton13 = new MetroFramework.Controls.MetroButton();
            this.textBoxCautionsCIRfile = new MetroFramework.Controls.MetroTextBox();
            this.buttonCautionChoose = new MetroFramework.Controls.MetroButton();
            this.metroLabel34 = new MetroFramework.Controls.MetroLabel();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.metroButton9 = new MetroFramework.Controls.MetroButton();
            this.metroLabel31 = new MetroFramework.Controls.MetroLabel();
            this.metroButton10 = new MetroFramework.Controls.MetroButton();
            this.textBoxWarningsCIRfile = new MetroFramework.Controls.MetroTextBox();
            this.burronWarningsChoose = new MetroFramework.Controls.MetroButton();
            this.metroLabel32 = new MetroFramework.Controls.MetroLabel();
            this.Supplies = new System.Windows.Forms.GroupBox();
            this.metroButton6 = new MetroFramework.Controls.MetroButton();
            this.metroLabel29 = new MetroFramework.Controls.MetroLabel();
            this.metroButton7 = new MetroFramework.Controls.MetroButton();
            this.textBoxSuppliesCIRfile = new MetroFramework.Controls.MetroTextBox();
            this.buttonSuppliesChoose = new MetroFramework.Controls.MetroButton();
            this.metroLabel30 = new MetroFramework.Controls.MetroLabel();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.metroButton3 = new MetroFramework.Controls.MetroButton();
            this.metroLabel27 = new MetroFramework.Controls.MetroLabel();
            this.metroButton4 = new MetroFramework.Controls.MetroButton();
            this.textBoxSparesCIRfile = new MetroFramework.Controls.MetroTextBox();
            this.ButtonSparesChoose = new MetroFramework.Controls.MetroButton();
            this.metroLabel28 = new MetroFramework.Controls.MetroLabel();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.metroButton2 = new MetroFramework.Controls.MetroButton();
            this.metroLabel26 = new MetroFramework.Controls.MetroLabel();
            this.metroButton1 = new MetroFramework.Controls.MetroButton();
            this.textBoxToolsCIRfile = new MetroFramework.Controls.MetroTextBox();
            this.buttonChooseToolCIR = new MetroFramework.Controls.MetroButton();
            this.metroLabel25 = new MetroFramework.Controls.MetroLabel();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.Supplies.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.SuspendLayout();
            // 
            // ButtonOK
            // 
            this.ButtonOK.Location = new System.Drawing.Point(547, 923);
            this.ButtonOK.Margin = new System.Windows.Forms.Padding(4);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(100, 28);
            this.ButtonOK.TabIndex = 0;
            this.ButtonOK.Text = "Save";
            this.ButtonOK.UseSelectable = true;
            this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Location = new System.Drawing.Point(424, 923);
            this.ButtonCancel.Margin = new System.Windows.Forms.Padding(4);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(100, 28);
            this.ButtonCancel.TabIndex = 1;
            this.ButtonCancel.Text = "Cancel";
            this.ButtonCancel.UseSelectable = true;
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.Location = new System.Drawing.Point(9, 19);
            this.metroLabel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(79, 20);
            this.metroLabel1.TabIndex = 2;
            this.metroLabel1.Text = "ICN Format";
            // 
            // TextBoxOrig
            // 
            // 
            // 
            // 
            this.TextBoxOrig.CustomButton.Image = null;
            this.TextBoxOrig.CustomButton.Location = new System.Drawing.Point(114, 2);
            this.TextBoxOrig.CustomButton.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxOrig.CustomButton.Name = "";
            this.TextBoxOrig.CustomButton.Size = new System.Drawing.Size(23, 23);
            this.TextBoxOrig.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.TextBoxOrig.CustomButton.TabIndex = 1;
            this.TextBoxOrig.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.TextBoxOrig.CustomButton.UseSelectable = true;
            this.TextBoxOrig.CustomButton.Visible = false;
            this.TextBoxOrig.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.TextBoxOrig.Lines = new string[] {
        "A1234"};
            this.TextBoxOrig.Location = new System.Drawing.Point(121, 23);
            this.TextBoxOrig.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxOrig.MaxLength = 32767;
            this.TextBoxOrig.Name = "TextBoxOrig";
            this.TextBoxOrig.PasswordChar = '\0';
            this.TextBoxOrig.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.TextBoxOrig.SelectedText = "";
            this.TextBoxOrig.SelectionLength = 0;
            this.TextBoxOrig.SelectionStart = 0;
            this.TextBoxOrig.ShortcutsEnabled = true;
            this.TextBoxOrig.Size = new System.Drawing.Size(140, 28);
            this.TextBoxOrig.TabIndex = 3;
            this.TextBoxOrig.Text = "A1234";
            this.TextBoxOrig.UseSelectable = true;
            this.TextBoxOrig.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.TextBoxOrig.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.Location = new System.Drawing.Point(17, 23);
            this.metroLabel2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(79, 20);
            this.metroLabel2.TabIndex = 4;
            this.metroLabel2.Text = "Orig. CAGE";
            // 
            // metroLabel3
            // 
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.Location = new System.Drawing.Point(20, 59);
            this.metroLabel3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(74, 20);
            this.metroLabel3.TabIndex = 6;
            this.metroLabel3.Text = "RPC CAGE";
            // 
            // TextBoxRPCCage
            // 
            // 
            // 
            // 
            this.TextBoxRPCCage.CustomButton.Image = null;
            this.TextBoxRPCCage.CustomButton.Location = new System.Drawing.Point(114, 2);
            this.TextBoxRPCCage.CustomButton.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxRPCCage.CustomButton.Name = "";
            this.TextBoxRPCCage.CustomButton.Size = new System.Drawing.Size(23, 23);
            this.TextBoxRPCCage.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.TextBoxRPCCage.CustomButton.TabIndex = 1;
            this.TextBoxRPCCage.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.TextBoxRPCCage.CustomButton.UseSelectable = true;
            this.TextBoxRPCCage.CustomButton.Visible = false;
            this.TextBoxRPCCage.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.TextBoxRPCCage.Lines = new string[] {
        "B5678"};
            this.TextBoxRPCCage.Location = new System.Drawing.Point(121, 59);
            this.TextBoxRPCCage.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxRPCCage.MaxLength = 32767;
            this.TextBoxRPCCage.Name = "TextBoxRPCCage";
            this.TextBoxRPCCage.PasswordChar = '\0';
            this.TextBoxRPCCage.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.TextBoxRPCCage.SelectedText = "";
            this.TextBoxRPCCage.SelectionLength = 0;
            this.TextBoxRPCCage.SelectionStart = 0;
            this.TextBoxRPCCage.ShortcutsEnabled = true;
            this.TextBoxRPCCage.Size = new System.Drawing.Size(140, 28);
            this.TextBoxRPCCage.TabIndex = 5;
            this.TextBoxRPCCage.Text = "B5678";
            this.TextBoxRPCCage.UseSelectable = true;
            this.TextBoxRPCCage.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.TextBoxRPCCage.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // TextBoxICNshortCage
            // 
            // 
            // 
            // 
            this.TextBoxICNshortCage.CustomButton.Image = null;
            this.TextBoxICNshortCage.CustomButton.Location = new System.Drawing.Point(-2, 2);
            this.TextBoxICNshortCage.CustomButton.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxICNshortCage.CustomButton.Name = "";
            this.TextBoxICNshortCage.CustomButton.Size = new System.Drawing.Size(23, 23);
            this.TextBoxICNshortCage.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.TextBoxICNshortCage.CustomButton.TabIndex = 1;
            this.TextBoxICNshortCage.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.TextBoxICNshortCage.CustomButton.UseSelectable = true;
            this.TextBoxICNshortCage.CustomButton.Visible = false;
            this.TextBoxICNshortCage.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.TextBoxICNshortCage.Lines = new string[] {
        "A"};
            this.TextBoxICNshortCage.Location = new System.Drawing.Point(263, 29);
            this.TextBoxICNshortCage.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxICNshortCage.MaxLength = 32767;
            this.TextBoxICNshortCage.Name = "TextBoxICNshortCage";
            this.TextBoxICNshortCage.PasswordChar = '\0';
            this.TextBoxICNshortCage.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.TextBoxICNshortCage.SelectedText = "";
            this.TextBoxICNshortCage.SelectionLength = 0;
            this.TextBoxICNshortCage.SelectionStart = 0;
            this.TextBoxICNshortCage.ShortcutsEnabled = true;
            this.TextBoxICNshortCage.Size = new System.Drawing.Size(24, 28);
            this.TextBoxICNshortCage.TabIndex = 7;
            this.TextBoxICNshortCage.Text = "A";
            this.TextBoxICNshortCage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TextBoxICNshortCage.UseSelectable = true;
            this.TextBoxICNshortCage.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.TextBoxICNshortCage.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // metroLabel6
            // 
            this.metroLabel6.AutoSize = true;
            this.metroLabel6.Location = new System.Drawing.Point(46, 53);
            this.metroLabel6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.metroLabel6.Name = "metroLabel6";
            this.metroLabel6.Size = new System.Drawing.Size(54, 20);
            this.metroLabel6.TabIndex = 11;
            this.metroLabel6.Text = "Figures";
            // 
            // metroLabel7
            // 
            this.metroLabel7.AutoSize = true;
            this.metroLabel7.Location = new System.Drawing.Point(27, 20);
            this.metroLabel7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.metroLabel7.Name = "metroLabel7";
            this.metroLabel7.Size = new System.Drawing.Size(90, 20);
            this.metroLabel7.TabIndex = 12;
            this.metroLabel7.Text = "Cross Ref IDs";
            // 
            // metroLabel8
            // 
            this.metroLabel8.AutoSize = true;
            this.metroLabel8.Location = new System.Drawing.Point(48, 94);
            this.metroLabel8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.metroLabel8.Name = "metroLabel8";
            this.metroLabel8.Size = new System.Drawing.Size(47, 20);
            this.metroLabel8.TabIndex = 13;
            this.metroLabel8.Text = "Tables";
            // 
            // metroLabel9
            // 
            this.metroLabel9.AutoSize = true;
            this.metroLabel9.Location = new System.Drawing.Point(280, 53);
            this.metroLabel9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.metroLabel9.Name = "metroLabel9";
            this.metroLabel9.Size = new System.Drawing.Size(100, 20);
            this.metroLabel9.TabIndex = 14;
            this.metroLabel9.Text = "Support Equip.";
            // 
            // metroLabel10
            // 
            this.metroLabel10.AutoSize = true;
            this.metroLabel10.Location = new System.Drawing.Point(330, 94);
            this.metroLabel10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.metroLabel10.Name = "metroLabel10";
            this.metroLabel10.Size = new System.Drawing.Size(50, 20);
            this.metroLabel10.TabIndex = 15;
            this.metroLabel10.Text = "Spares";
            // 
            // metroLabel11
            // 
            this.metroLabel11.AutoSize = true;
            this.metroLabel11.Location = new System.Drawing.Point(320, 134);
            this.metroLabel11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.metroLabel11.Name = "metroLabel11";
            this.metroLabel11.Size = new System.Drawing.Size(60, 20);
            this.metroLabel11.TabIndex = 16;
            this.metroLabel11.Text = "Supplies";
            // 
            // TextBoxFigures
            // 
            // 
            // 
            // 
            this.TextBoxFigures.CustomButton.Image = null;
            this.TextBoxFigures.CustomButton.Location = new System.Drawing.Point(53, 2);
            this.TextBoxFigures.CustomButton.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxFigures.CustomButton.Name = "";
            this.TextBoxFigures.CustomButton.Size = new System.Drawing.Size(23, 23);
            this.TextBoxFigures.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.TextBoxFigures.CustomButton.TabIndex = 1;
            this.TextBoxFigures.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.TextBoxFigures.CustomButton.UseSelectable = true;
            this.TextBoxFigures.CustomButton.Visible = false;
            this.TextBoxFigures.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.TextBoxFigures.Lines = new string[] {
        "fig-"};
            this.TextBoxFigures.Location = new System.Drawing.Point(116, 53);
            this.TextBoxFigures.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxFigures.MaxLength = 32767;
            this.TextBoxFigures.Name = "TextBoxFigures";
            this.TextBoxFigures.PasswordChar = '\0';
            this.TextBoxFigures.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.TextBoxFigures.SelectedText = "";
            this.TextBoxFigures.SelectionLength = 0;
            this.TextBoxFigures.SelectionStart = 0;
            this.TextBoxFigures.ShortcutsEnabled = true;
            this.TextBoxFigures.Size = new System.Drawing.Size(79, 28);
            this.TextBoxFigures.TabIndex = 17;
            this.TextBoxFigures.Text = "fig-";
            this.TextBoxFigures.UseSelectable = true;
            this.TextBoxFigures.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.TextBoxFigures.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // TextBoxTables
            // 
            // 
            // 
            // 
            this.TextBoxTables.CustomButton.Image = null;
            this.TextBoxTables.CustomButton.Location = new System.Drawing.Point(53, 2);
            this.TextBoxTables.CustomButton.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxTables.CustomButton.Name = "";
            this.TextBoxTables.CustomButton.Size = new System.Drawing.Size(23, 23);
            this.TextBoxTables.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.TextBoxTables.CustomButton.TabIndex = 1;
            this.TextBoxTables.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.TextBoxTables.CustomButton.UseSelectable = true;
            this.TextBoxTables.CustomButton.Visible = false;
            this.TextBoxTables.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.TextBoxTables.Lines = new string[] {
        "tab-"};
            this.TextBoxTables.Location = new System.Drawing.Point(116, 94);
            this.TextBoxTables.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxTables.MaxLength = 32767;
            this.TextBoxTables.Name = "TextBoxTables";
            this.TextBoxTables.PasswordChar = '\0';
            this.TextBoxTables.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.TextBoxTables.SelectedText = "";
            this.TextBoxTables.SelectionLength = 0;
            this.TextBoxTables.SelectionStart = 0;
            this.TextBoxTables.ShortcutsEnabled = true;
            this.TextBoxTables.Size = new System.Drawing.Size(79, 28);
            this.TextBoxTables.TabIndex = 18;
            this.TextBoxTables.Text = "tab-";
            this.TextBoxTables.UseSelectable = true;
            this.TextBoxTables.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.TextBoxTables.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // TextBoxSupportEquip
            // 
            // 
            // 
            // 
            this.TextBoxSupportEquip.CustomButton.Image = null;
            this.TextBoxSupportEquip.CustomButton.Location = new System.Drawing.Point(83, 2);
            this.TextBoxSupportEquip.CustomButton.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxSupportEquip.CustomButton.Name = "";
            this.TextBoxSupportEquip.CustomButton.Size = new System.Drawing.Size(23, 23);
            this.TextBoxSupportEquip.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.TextBoxSupportEquip.CustomButton.TabIndex = 1;
            this.TextBoxSupportEquip.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.TextBoxSupportEquip.CustomButton.UseSelectable = true;
            this.TextBoxSupportEquip.CustomButton.Visible = false;
            this.TextBoxSupportEquip.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.TextBoxSupportEquip.Lines = new string[] {
        "seq-"};
            this.TextBoxSupportEquip.Location = new System.Drawing.Point(389, 53);
            this.TextBoxSupportEquip.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxSupportEquip.MaxLength = 32767;
            this.TextBoxSupportEquip.Name = "TextBoxSupportEquip";
            this.TextBoxSupportEquip.PasswordChar = '\0';
            this.TextBoxSupportEquip.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.TextBoxSupportEquip.SelectedText = "";
            this.TextBoxSupportEquip.SelectionLength = 0;
            this.TextBoxSupportEquip.SelectionStart = 0;
            this.TextBoxSupportEquip.ShortcutsEnabled = true;
            this.TextBoxSupportEquip.Size = new System.Drawing.Size(109, 28);
            this.TextBoxSupportEquip.TabIndex = 19;
            this.TextBoxSupportEquip.Text = "seq-";
            this.TextBoxSupportEquip.UseSelectable = true;
            this.TextBoxSupportEquip.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.TextBoxSupportEquip.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // TextBoxSpares
            // 
            // 
            // 
            // 
            this.TextBoxSpares.CustomButton.Image = null;
            this.TextBoxSpares.CustomButton.Location = new System.Drawing.Point(83, 2);
            this.TextBoxSpares.CustomButton.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxSpares.CustomButton.Name = "";
            this.TextBoxSpares.CustomButton.Size = new System.Drawing.Size(23, 23);
            this.TextBoxSpares.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.TextBoxSpares.CustomButton.TabIndex = 1;
            this.TextBoxSpares.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.TextBoxSpares.CustomButton.UseSelectable = true;
            this.TextBoxSpares.CustomButton.Visible = false;
            this.TextBoxSpares.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.TextBoxSpares.Lines = new string[] {
        "spa-"};
            this.TextBoxSpares.Location = new System.Drawing.Point(389, 94);
            this.TextBoxSpares.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxSpares.MaxLength = 32767;
            this.TextBoxSpares.Name = "TextBoxSpares";
            this.TextBoxSpares.PasswordChar = '\0';
            this.TextBoxSpares.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.TextBoxSpares.SelectedText = "";
            this.TextBoxSpares.SelectionLength = 0;
            this.TextBoxSpares.SelectionStart = 0;
            this.TextBoxSpares.ShortcutsEnabled = true;
            this.TextBoxSpares.Size = new System.Drawing.Size(109, 28);
            this.TextBoxSpares.TabIndex = 20;
            this.TextBoxSpares.Text = "spa-";
            this.TextBoxSpares.UseSelectable = true;
            this.TextBoxSpares.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.TextBoxSpares.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // TextBoxSupplies
            // 
            // 
            // 
            // 
            this.TextBoxSupplies.CustomButton.Image = null;
            this.TextBoxSupplies.CustomButton.Location = new System.Drawing.Point(83, 2);
            this.TextBoxSupplies.CustomButton.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxSupplies.CustomButton.Name = "";
            this.TextBoxSupplies.CustomButton.Size = new System.Drawing.Size(23, 23);
            this.TextBoxSupplies.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.TextBoxSupplies.CustomButton.TabIndex = 1;
            this.TextBoxSupplies.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.TextBoxSupplies.CustomButton.UseSelectable = true;
            this.TextBoxSupplies.CustomButton.Visible = false;
            this.TextBoxSupplies.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.TextBoxSupplies.Lines = new string[] {
        "sup-"};
            this.TextBoxSupplies.Location = new System.Drawing.Point(389, 134);
            this.TextBoxSupplies.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxSupplies.MaxLength = 32767;
            this.TextBoxSupplies.Name = "TextBoxSupplies";
            this.TextBoxSupplies.PasswordChar = '\0';
            this.TextBoxSupplies.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.TextBoxSupplies.SelectedText = "";
            this.TextBoxSupplies.SelectionLength = 0;
            this.TextBoxSupplies.SelectionStart = 0;
            this.TextBoxSupplies.ShortcutsEnabled = true;
            this.TextBoxSupplies.Size = new System.Drawing.Size(109, 28);
            this.TextBoxSupplies.TabIndex = 21;
            this.TextBoxSupplies.Text = "sup-";
            this.TextBoxSupplies.UseSelectable = true;
            this.TextBoxSupplies.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.TextBoxSupplies.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // metroLabel12
            // 
            this.metroLabel12.AutoSize = true;
            this.metroLabel12.Location = new System.Drawing.Point(329, 59);
            this.metroLabel12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.metroLabel12.Name = "metroLabel12";
            this.metroLabel12.Size = new System.Drawing.Size(70, 20);
            this.metroLabel12.TabIndex = 22;
            this.metroLabel12.Text = "Language";
            // 
            // TextBoxLanguage
            // 
            // 
            // 
            // 
            this.TextBoxLanguage.CustomButton.Image = null;
            this.TextBoxLanguage.CustomButton.Location = new System.Drawing.Point(82, 2);
            this.TextBoxLanguage.CustomButton.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxLanguage.CustomButton.Name = "";
            this.TextBoxLanguage.CustomButton.Size = new System.Drawing.Size(23, 23);
            this.TextBoxLanguage.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.TextBoxLanguage.CustomButton.TabIndex = 1;
            this.TextBoxLanguage.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.TextBoxLanguage.CustomButton.UseSelectable = true;
            this.TextBoxLanguage.CustomButton.Visible = false;
            this.TextBoxLanguage.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.TextBoxLanguage.Lines = new string[] {
        "en"};
            this.TextBoxLanguage.Location = new System.Drawing.Point(420, 59);
            this.TextBoxLanguage.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxLanguage.MaxLength = 32767;
            this.TextBoxLanguage.Name = "TextBoxLanguage";
            this.TextBoxLanguage.PasswordChar = '\0';
            this.TextBoxLanguage.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.TextBoxLanguage.SelectedText = "";
            this.TextBoxLanguage.SelectionLength = 0;
            this.TextBoxLanguage.SelectionStart = 0;
            this.TextBoxLanguage.ShortcutsEnabled = true;
            this.TextBoxLanguage.Size = new System.Drawing.Size(108, 28);
            this.TextBoxLanguage.TabIndex = 23;
            this.TextBoxLanguage.Text = "en";
            this.TextBoxLanguage.UseSelectable = true;
            this.TextBoxLanguage.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.TextBoxLanguage.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // TextBoxSecurity
            // 
            // 
            // 
            // 
            this.TextBoxSecurity.CustomButton.Image = null;
            this.TextBoxSecurity.CustomButton.Location = new System.Drawing.Point(82, 2);
            this.TextBoxSecurity.CustomButton.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxSecurity.CustomButton.Name = "";
            this.TextBoxSecurity.CustomButton.Size = new System.Drawing.Size(23, 23);
            this.TextBoxSecurity.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.TextBoxSecurity.CustomButton.TabIndex = 1;
            this.TextBoxSecurity.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.TextBoxSecurity.CustomButton.UseSelectable = true;
            this.TextBoxSecurity.CustomButton.Visible = false;
            this.TextBoxSecurity.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.TextBoxSecurity.Lines = new string[] {
        "01"};
            this.TextBoxSecurity.Location = new System.Drawing.Point(420, 95);
            this.TextBoxSecurity.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxSecurity.MaxLength = 32767;
            this.TextBoxSecurity.Name = "TextBoxSecurity";
            this.TextBoxSecurity.PasswordChar = '\0';
            this.TextBoxSecurity.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.TextBoxSecurity.SelectedText = "";
            this.TextBoxSecurity.SelectionLength = 0;
            this.TextBoxSecurity.SelectionStart = 0;
            this.TextBoxSecurity.ShortcutsEnabled = true;
            this.TextBoxSecurity.Size = new System.Drawing.Size(108, 28);
            this.TextBoxSecurity.TabIndex = 25;
            this.TextBoxSecurity.Text = "01";
            this.TextBoxSecurity.UseSelectable = true;
            this.TextBoxSecurity.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.TextBoxSecurity.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // metroLabel13
            // 
            this.metroLabel13.AutoSize = true;
            this.metroLabel13.Location = new System.Drawing.Point(345, 95);
            this.metroLabel13.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.metroLabel13.Name = "metroLabel13";
            this.metroLabel13.Size = new System.Drawing.Size(58, 20);
            this.metroLabel13.TabIndex = 24;
            this.metroLabel13.Text = "Security";
            // 
            // metroLabel16
            // 
            this.metroLabel16.AutoSize = true;
            this.metroLabel16.Location = new System.Drawing.Point(404, 29);
            this.metroLabel16.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.metroLabel16.Name = "metroLabel16";
            this.metroLabel16.Size = new System.Drawing.Size(15, 20);
            this.metroLabel16.TabIndex = 29;
            this.metroLabel16.Text = "-";
            // 
            // TextBoxSequenceNumber
            // 
            // 
            // 
            // 
            this.TextBoxSequenceNumber.CustomButton.Image = null;
            this.TextBoxSequenceNumber.CustomButton.Location = new System.Drawing.Point(26, 2);
            this.TextBoxSequenceNumber.CustomButton.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxSequenceNumber.CustomButton.Name = "";
            this.TextBoxSequenceNumber.CustomButton.Size = new System.Drawing.Size(23, 23);
            this.TextBoxSequenceNumber.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.TextBoxSequenceNumber.CustomButton.TabIndex = 1;
            this.TextBoxSequenceNumber.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.TextBoxSequenceNumber.CustomButton.UseSelectable = true;
            this.TextBoxSequenceNumber.CustomButton.Visible = false;
            this.TextBoxSequenceNumber.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.TextBoxSequenceNumber.Lines = new string[] {
        "00001"};
            this.TextBoxSequenceNumber.Location = new System.Drawing.Point(351, 29);
            this.TextBoxSequenceNumber.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxSequenceNumber.MaxLength = 32767;
            this.TextBoxSequenceNumber.Name = "TextBoxSequenceNumber";
            this.TextBoxSequenceNumber.PasswordChar = '\0';
            this.TextBoxSequenceNumber.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.TextBoxSequenceNumber.SelectedText = "";
            this.TextBoxSequenceNumber.SelectionLength = 0;
            this.TextBoxSequenceNumber.SelectionStart = 0;
            this.TextBoxSequenceNumber.ShortcutsEnabled = true;
            this.TextBoxSequenceNumber.Size = new System.Drawing.Size(52, 28);
            this.TextBoxSequenceNumber.TabIndex = 30;
            this.TextBoxSequenceNumber.Text = "00001";
            this.TextBoxSequenceNumber.UseSelectable = true;
            this.TextBoxSequenceNumber.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.TextBoxSequenceNumber.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // TextBoxDMRLfile
            // 
            // 
            // 
            // 
            this.TextBoxDMRLfile.CustomButton.Image = null;
            this.TextBoxDMRLfile.CustomButton.Location = new System.Drawing.Point(366, 2);
            this.TextBoxDMRLfile.CustomButton.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxDMRLfile.CustomButton.Name = "";
            this.TextBoxDMRLfile.CustomButton.Size = new System.Drawing.Size(23, 23);
            this.TextBoxDMRLfile.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.TextBoxDMRLfile.CustomButton.TabIndex = 1;
            this.TextBoxDMRLfile.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.TextBoxDMRLfile.CustomButton.UseSelectable = true;
            this.TextBoxDMRLfile.CustomButton.Visible = false;
            this.TextBoxDMRLfile.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.TextBoxDMRLfile.Lines = new string[0];
            this.TextBoxDMRLfile.Location = new System.Drawing.Point(100, 105);
            this.TextBoxDMRLfile.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxDMRLfile.MaxLength = 32767;
            this.TextBoxDMRLfile.Name = "TextBoxDMRLfile";
            this.TextBoxDMRLfile.PasswordChar = '\0';
            this.TextBoxDMRLfile.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.TextBoxDMRLfile.SelectedText = "";
            this.TextBoxDMRLfile.SelectionLength = 0;
            this.TextBoxDMRLfile.SelectionStart = 0;
            this.TextBoxDMRLfile.ShortcutsEnabled = true;
            this.TextBoxDMRLfile.Size = new System.Drawing.Size(392, 28);
            this.TextBoxDMRLfile.TabIndex = 31;
            this.TextBoxDMRLfile.UseSelectable = true;
            this.TextBoxDMRLfile.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.TextBoxDMRLfile.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // metroLabel4
            // 
            this.metroLabel4.AutoSize = true;
            this.metroLabel4.Location = new System.Drawing.Point(24, 113);
            this.metroLabel4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(68, 20);
            this.metroLabel4.TabIndex = 32;
            this.metroLabel4.Text = "DMRL file";
            // 
            // ButtonDMRLselect
            // 
            this.ButtonDMRLselect.Location = new System.Drawing.Point(500, 105);
            this.ButtonDMRLselect.Margin = new System.Windows.Forms.Padding(4);
            this.ButtonDMRLselect.Name = "ButtonDMRLselect";
            this.ButtonDMRLselect.Size = new System.Drawing.Size(92, 28);
            this.ButtonDMRLselect.TabIndex = 33;
            this.ButtonDMRLselect.Text = "Choose";
            this.ButtonDMRLselect.UseSelectable = true;
            this.ButtonDMRLselect.Click += new System.EventHandler(this.ButtonDMRLselect_Click);
            // 
            // TextBoxFigNumber
            // 
            // 
            // 
            // 
            this.TextBoxFigNumber.CustomButton.Image = null;
            this.TextBoxFigNumber.CustomButton.Location = new System.Drawing.Point(19, 2);
            this.TextBoxFigNumber.CustomButton.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxFigNumber.CustomButton.Name = "";
            this.TextBoxFigNumber.CustomButton.Size = new System.Drawing.Size(23, 23);
            this.TextBoxFigNumber.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.TextBoxFigNumber.CustomButton.TabIndex = 1;
            this.TextBoxFigNumber.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.TextBoxFigNumber.CustomButton.UseSelectable = true;
            this.TextBoxFigNumber.CustomButton.Visible = false;
            this.TextBoxFigNumber.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.TextBoxFigNumber.Lines = new string[] {
        "0001"};
            this.TextBoxFigNumber.Location = new System.Drawing.Point(203, 53);
            this.TextBoxFigNumber.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxFigNumber.MaxLength = 32767;
            this.TextBoxFigNumber.Name = "TextBoxFigNumber";
            this.TextBoxFigNumber.PasswordChar = '\0';
            this.TextBoxFigNumber.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.TextBoxFigNumber.SelectedText = "";
            this.TextBoxFigNumber.SelectionLength = 0;
            this.TextBoxFigNumber.SelectionStart = 0;
            this.TextBoxFigNumber.ShortcutsEnabled = true;
            this.TextBoxFigNumber.Size = new System.Drawing.Size(45, 28);
            this.TextBoxFigNumber.TabIndex = 34;
            this.TextBoxFigNumber.Text = "0001";
            this.TextBoxFigNumber.UseSelectable = true;
            this.TextBoxFigNumber.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.TextBoxFigNumber.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // TextBoxTableNumber
            // 
            // 
            // 
            // 
            this.TextBoxTableNumber.CustomButton.Image = null;
            this.TextBoxTableNumber.CustomButton.Location = new System.Drawing.Point(19, 2);
            this.TextBoxTableNumber.CustomButton.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxTableNumber.CustomButton.Name = "";
            this.TextBoxTableNumber.CustomButton.Size = new System.Drawing.Size(23, 23);
            this.TextBoxTableNumber.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.TextBoxTableNumber.CustomButton.TabIndex = 1;
            this.TextBoxTableNumber.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.TextBoxTableNumber.CustomButton.UseSelectable = true;
            this.TextBoxTableNumber.CustomButton.Visible = false;
            this.TextBoxTableNumber.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.TextBoxTableNumber.Lines = new string[] {
        "0001"};
            this.TextBoxTableNumber.Location = new System.Drawing.Point(203, 94);
            this.TextBoxTableNumber.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxTableNumber.MaxLength = 32767;
            this.TextBoxTableNumber.Name = "TextBoxTableNumber";
            this.TextBoxTableNumber.PasswordChar = '\0';
            this.TextBoxTableNumber.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.TextBoxTableNumber.SelectedText = "";
            this.TextBoxTableNumber.SelectionLength = 0;
            this.TextBoxTableNumber.SelectionStart = 0;
            this.TextBoxTableNumber.ShortcutsEnabled = true;
            this.TextBoxTableNumber.Size = new System.Drawing.Size(45, 28);
            this.TextBoxTableNumber.TabIndex = 35;
            this.TextBoxTableNumber.Text = "0001";
            this.TextBoxTableNumber.UseSelectable = true;
            this.TextBoxTableNumber.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.TextBoxTableNumber.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // TextBoxSupEqNumber
            // 
            // 
            // 
            // 
            this.TextBoxSupEqNumber.CustomButton.Image = null;
            this.TextBoxSupEqNumber.CustomButton.Location = new System.Drawing.Point(21, 2);
            this.TextBoxSupEqNumber.CustomButton.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxSupEqNumber.CustomButton.Name = "";
            this.TextBoxSupEqNumber.CustomButton.Size = new System.Drawing.Size(23, 23);
            this.TextBoxSupEqNumber.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.TextBoxSupEqNumber.CustomButton.TabIndex = 1;
            this.TextBoxSupEqNumber.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.TextBoxSupEqNumber.CustomButton.UseSelectable = true;
            this.TextBoxSupEqNumber.CustomButton.Visible = false;
            this.TextBoxSupEqNumber.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.TextBoxSupEqNumber.Lines = new string[] {
        "0001"};
            this.TextBoxSupEqNumber.Location = new System.Drawing.Point(507, 53);
            this.TextBoxSupEqNumber.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxSupEqNumber.MaxLength = 32767;
            this.TextBoxSupEqNumber.Name = "TextBoxSupEqNumber";
            this.TextBoxSupEqNumber.PasswordChar = '\0';
            this.TextBoxSupEqNumber.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.TextBoxSupEqNumber.SelectedText = "";
            this.TextBoxSupEqNumber.SelectionLength = 0;
            this.TextBoxSupEqNumber.SelectionStart = 0;
            this.TextBoxSupEqNumber.ShortcutsEnabled = true;
            this.TextBoxSupEqNumber.Size = new System.Drawing.Size(47, 28);
            this.TextBoxSupEqNumber.TabIndex = 36;
            this.TextBoxSupEqNumber.Text = "0001";
            this.TextBoxSupEqNumber.UseSelectable = true;
            this.TextBoxSupEqNumber.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.TextBoxSupEqNumber.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // TextBoxSpareNumber
            // 
            // 
            // 
            // 
            this.TextBoxSpareNumber.CustomButton.Image = null;
            this.TextBoxSpareNumber.CustomButton.Location = new System.Drawing.Point(21, 2);
            this.TextBoxSpareNumber.CustomButton.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxSpareNumber.CustomButton.Name = "";
            this.TextBoxSpareNumber.CustomButton.Size = new System.Drawing.Size(23, 23);
            this.TextBoxSpareNumber.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.TextBoxSpareNumber.CustomButton.TabIndex = 1;
            this.TextBoxSpareNumber.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.TextBoxSpareNumber.CustomButton.UseSelectable = true;
            this.TextBoxSpareNumber.CustomButton.Visible = false;
            this.TextBoxSpareNumber.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.TextBoxSpareNumber.Lines = new string[] {
        "0001"};
            this.TextBoxSpareNumber.Location = new System.Drawing.Point(507, 94);
            this.TextBoxSpareNumber.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxSpareNumber.MaxLength = 32767;
            this.TextBoxSpareNumber.Name = "TextBoxSpareNumber";
            this.TextBoxSpareNumber.PasswordChar = '\0';
            this.TextBoxSpareNumber.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.TextBoxSpareNumber.SelectedText = "";
            this.TextBoxSpareNumber.SelectionLength = 0;
            this.TextBoxSpareNumber.SelectionStart = 0;
            this.TextBoxSpareNumber.ShortcutsEnabled = true;
            this.TextBoxSpareNumber.Size = new System.Drawing.Size(47, 28);
            this.TextBoxSpareNumber.TabIndex = 37;
            this.TextBoxSpareNumber.Text = "0001";
            this.TextBoxSpareNumber.UseSelectable = true;
            this.TextBoxSpareNumber.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.TextBoxSpareNumber.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // TextBoxSupplyNumber
            // 
            // 
            // 
            // 
            this.TextBoxSupplyNumber.CustomButton.Image = null;
            this.TextBoxSupplyNumber.CustomButton.Location = new System.Drawing.Point(21, 2);
            this.TextBoxSupplyNumber.CustomButton.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxSupplyNumber.CustomButton.Name = "";
            this.TextBoxSupplyNumber.CustomButton.Size = new System.Drawing.Size(23, 23);
            this.TextBoxSupplyNumber.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.TextBoxSupplyNumber.CustomButton.TabIndex = 1;
            this.TextBoxSupplyNumber.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.TextBoxSupplyNumber.CustomButton.UseSelectable = true;
            this.TextBoxSupplyNumber.CustomButton.Visible = false;
            this.TextBoxSupplyNumber.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.TextBoxSupplyNumber.Lines = new string[] {
        "0001"};
            this.TextBoxSupplyNumber.Location = new System.Drawing.Point(507, 134);
            this.TextBoxSupplyNumber.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxSupplyNumber.MaxLength = 32767;
            this.TextBoxSupplyNumber.Name = "TextBoxSupplyNumber";
            this.TextBoxSupplyNumber.PasswordChar = '\0';
            this.TextBoxSupplyNumber.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.TextBoxSupplyNumber.SelectedText = "";
            this.TextBoxSupplyNumber.SelectionLength = 0;
            this.TextBoxSupplyNumber.SelectionStart = 0;
            this.TextBoxSupplyNumber.ShortcutsEnabled = true;
            this.TextBoxSupplyNumber.Size = new System.Drawing.Size(47, 28);
            this.TextBoxSupplyNumber.TabIndex = 38;
            this.TextBoxSupplyNumber.Text = "0001";
            this.TextBoxSupplyNumber.UseSelectable = true;
            this.TextBoxSupplyNumber.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.TextBoxSupplyNumber.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // TextBoxICN2
            // 
            // 
            // 
            // 
            this.TextBoxICN2.CustomButton.Image = null;
            this.TextBoxICN2.CustomButton.Location = new System.Drawing.Point(45, 2);
            this.TextBoxICN2.CustomButton.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxICN2.CustomButton.Name = "";
            this.TextBoxICN2.CustomButton.Size = new System.Drawing.Size(23, 23);
            this.TextBoxICN2.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.TextBoxICN2.CustomButton.TabIndex = 1;
            this.TextBoxICN2.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.TextBoxICN2.CustomButton.UseSelectable = true;
            this.TextBoxICN2.CustomButton.Visible = false;
            this.TextBoxICN2.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.TextBoxICN2.Lines = new string[] {
        "A-01-01"};
            this.TextBoxICN2.Location = new System.Drawing.Point(427, 29);
            this.TextBoxICN2.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxICN2.MaxLength = 32767;
            this.TextBoxICN2.Name = "TextBoxICN2";
            this.TextBoxICN2.PasswordChar = '\0';
            this.TextBoxICN2.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.TextBoxICN2.SelectedText = "";
            this.TextBoxICN2.SelectionLength = 0;
            this.TextBoxICN2.SelectionStart = 0;
            this.TextBoxICN2.ShortcutsEnabled = true;
            this.TextBoxICN2.Size = new System.Drawing.Size(71, 28);
            this.TextBoxICN2.TabIndex = 39;
            this.TextBoxICN2.Text = "A-01-01";
            this.TextBoxICN2.UseSelectable = true;
            this.TextBoxICN2.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.TextBoxICN2.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // comboBoxProject
            // 
            this.comboBoxProject.FormattingEnabled = true;
            this.comboBoxProject.ItemHeight = 24;
            this.comboBoxProject.Location = new System.Drawing.Point(155, 5);
            this.comboBoxProject.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboBoxProject.Name = "comboBoxProject";
            this.comboBoxProject.Size = new System.Drawing.Size(336, 30);
            this.comboBoxProject.TabIndex = 40;
            this.comboBoxProject.UseSelectable = true;
            this.comboBoxProject.DropDownClosed += new System.EventHandler(this.comboBoxProject_SelectedIndexChanged);
            // 
            // metroLabel14
            // 
            this.metroLabel14.AutoSize = true;
            this.metroLabel14.Location = new System.Drawing.Point(88, 15);
            this.metroLabel14.Name = "metroLabel14";
            this.metroLabel14.Size = new System.Drawing.Size(52, 20);
            this.metroLabel14.TabIndex = 41;
            this.metroLabel14.Text = "Project";
            // 
            // ButtonNewProject
            // 
            this.ButtonNewProject.Location = new System.Drawing.Point(500, 5);
            this.ButtonNewProject.Margin = new System.Windows.Forms.Padding(4);
            this.ButtonNewProject.Name = "ButtonNewProject";
            this.ButtonNewProject.Size = new System.Drawing.Size(92, 28);
            this.ButtonNewProject.TabIndex = 42;
            this.ButtonNewProject.Text = "Rename";
            this.ButtonNewProject.UseSelectable = true;
            this.ButtonNewProject.Click += new System.EventHandler(this.ButtonNewProject_Click);
            // 
            // comboBoxSchema
            // 
            this.comboBoxSchema.FormattingEnabled = true;
            this.comboBoxSchema.ItemHeight = 24;
            this.comboBoxSchema.Items.AddRange(new object[] {
            "S1000D 2.3 XML",
            "S1000D 4.1 XML",
            "S1000D 4.2 XML",
            "S1000D 5.0 XML"});
            this.comboBoxSchema.Location = new System.Drawing.Point(155, 55);
            this.comboBoxSchema.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboBoxSchema.Name = "comboBoxSchema";
            this.comboBoxSchema.Size = new System.Drawing.Size(336, 30);
            this.comboBoxSchema.TabIndex = 43;
            this.comboBoxSchema.UseSelectable = true;
            // 
            // metroLabel17
            // 
            this.metroLabel17.AutoSize = true;
            this.metroLabel17.Location = new System.Drawing.Point(35, 65);
            this.metroLabel17.Name = "metroLabel17";
            this.metroLabel17.Size = new System.Drawing.Size(105, 20);
            this.metroLabel17.TabIndex = 44;
            this.metroLabel17.Text = "S1000D Version";
            this.metroLabel17.Click += new System.EventHandler(this.metroLabel17_Click);
            // 
            // ButtonPageCreditSelect
            // 
            this.ButtonPageCreditSelect.Location = new System.Drawing.Point(457, 47);
            this.ButtonPageCreditSelect.Margin = new System.Windows.Forms.Padding(4);
            this.ButtonPageCreditSelect.Name = "ButtonPageCreditSelect";
            this.ButtonPageCreditSelect.Size = new System.Drawing.Size(100, 28);
            this.ButtonPageCreditSelect.TabIndex = 47;
            this.ButtonPageCreditSelect.Text = "Choose";
            this.ButtonPageCreditSelect.UseSelectable = true;
            this.ButtonPageCreditSelect.Click += new System.EventHandler(this.ButtonPageCredit_Click);
            // 
            // metroLabel18
            // 
            this.metroLabel18.AutoSize = true;
            this.metroLabel18.Location = new System.Drawing.Point(23, 20);
            this.metroLabel18.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.metroLabel18.Name = "metroLabel18";
            this.metroLabel18.Size = new System.Drawing.Size(105, 20);
            this.metroLabel18.TabIndex = 46;
            this.metroLabel18.Text = "Page Credit File";
            // 
            // TextBoxPageCredit
            // 
            // 
            // 
            // 
            this.TextBoxPageCredit.CustomButton.Image = null;
            this.TextBoxPageCredit.CustomButton.Location = new System.Drawing.Point(401, 2);
            this.TextBoxPageCredit.CustomButton.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxPageCredit.CustomButton.Name = "";
            this.TextBoxPageCredit.CustomButton.Size = new System.Drawing.Size(23, 23);
            this.TextBoxPageCredit.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.TextBoxPageCredit.CustomButton.TabIndex = 1;
            this.TextBoxPageCredit.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.TextBoxPageCredit.CustomButton.UseSelectable = true;
            this.TextBoxPageCredit.CustomButton.Visible = false;
            this.TextBoxPageCredit.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.TextBoxPageCredit.Lines = new string[0];
            this.TextBoxPageCredit.Location = new System.Drawing.Point(23, 47);
            this.TextBoxPageCredit.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxPageCredit.MaxLength = 32767;
            this.TextBoxPageCredit.Name = "TextBoxPageCredit";
            this.TextBoxPageCredit.PasswordChar = '\0';
            this.TextBoxPageCredit.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.TextBoxPageCredit.SelectedText = "";
            this.TextBoxPageCredit.SelectionLength = 0;
            this.TextBoxPageCredit.SelectionStart = 0;
            this.TextBoxPageCredit.ShortcutsEnabled = true;
            this.TextBoxPageCredit.Size = new System.Drawing.Size(427, 28);
            this.TextBoxPageCredit.TabIndex = 45;
            this.TextBoxPageCredit.UseSelectable = true;
            this.TextBoxPageCredit.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.TextBoxPageCredit.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // CheckBoxHighlightStyledText
            // 
            this.CheckBoxHighlightStyledText.AutoSize = true;
            this.CheckBoxHighlightStyledText.FontSize = MetroFramework.MetroCheckBoxSize.Medium;
            this.CheckBoxHighlightStyledText.Location = new System.Drawing.Point(25, 693);
            this.CheckBoxHighlightStyledText.Margin = new System.Windows.Forms.Padding(4);
            this.CheckBoxHighlightStyledText.Name = "CheckBoxHighlightStyledText";
            this.CheckBoxHighlightStyledText.Size = new System.Drawing.Size(163, 20);
            this.CheckBoxHighlightStyledText.TabIndex = 50;
            this.CheckBoxHighlightStyledText.Text = "Highlight Styled Text";
            this.CheckBoxHighlightStyledText.UseSelectable = true;
            // 
            // CheckBoxForceContainerDMC
            // 
            this.CheckBoxForceContainerDMC.AutoSize = true;
            this.CheckBoxForceContainerDMC.Checked = true;
            this.CheckBoxForceContainerDMC.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CheckBoxForceContainerDMC.FontSize = MetroFramework.MetroCheckBoxSize.Medium;
            this.CheckBoxForceContainerDMC.Location = new System.Drawing.Point(25, 656);
            this.CheckBoxForceContainerDMC.Margin = new System.Windows.Forms.Padding(4);
            this.CheckBoxForceContainerDMC.Name = "CheckBoxForceContainerDMC";
            this.CheckBoxForceContainerDMC.Size = new System.Drawing.Size(170, 20);
            this.CheckBoxForceContainerDMC.TabIndex = 51;
            this.CheckBoxForceContainerDMC.Text = "Show Container DMC ";
            this.CheckBoxForceContainerDMC.UseSelectable = true;
            // 
            // metroLabel19
            // 
            this.metroLabel19.AutoSize = true;
            this.metroLabel19.Location = new System.Drawing.Point(286, 29);
            this.metroLabel19.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.metroLabel19.Name = "metroLabel19";
            this.metroLabel19.Size = new System.Drawing.Size(65, 20);
            this.metroLabel19.TabIndex = 52;
            this.metroLabel19.Text = "- CAGE -";
            // 
            // metroLabel20
            // 
            this.metroLabel20.AutoSize = true;
            this.metroLabel20.Location = new System.Drawing.Point(118, 29);
            this.metroLabel20.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.metroLabel20.Name = "metroLabel20";
            this.metroLabel20.Size = new System.Drawing.Size(150, 20);
            this.metroLabel20.TabIndex = 53;
            this.metroLabel20.Text = "ICN - MI - SDC - SNS -";
            // 
            // buttonRegisterCreditFile
            // 
            this.buttonRegisterCreditFile.Location = new System.Drawing.Point(23, 85);
            this.buttonRegisterCreditFile.Margin = new System.Windows.Forms.Padding(4);
            this.buttonRegisterCreditFile.Name = "buttonRegisterCreditFile";
            this.buttonRegisterCreditFile.Size = new System.Drawing.Size(152, 28);
            this.buttonRegisterCreditFile.TabIndex = 54;
            this.buttonRegisterCreditFile.Text = "Register Credit File";
            this.buttonRegisterCreditFile.UseSelectable = true;
            this.buttonRegisterCreditFile.Click += new System.EventHandler(this.buttonRegisterCreditFile_Click);
            // 
            // metroLabel5
            // 
            this.metroLabel5.AutoSize = true;
            this.metroLabel5.Location = new System.Drawing.Point(353, 93);
            this.metroLabel5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(93, 20);
            this.metroLabel5.TabIndex = 55;
            this.metroLabel5.Text = "Page Credits: ";
            // 
            // labelPageCreditsRemaining
            // 
            this.labelPageCreditsRemaining.AutoSize = true;
            this.labelPageCreditsRemaining.Location = new System.Drawing.Point(469, 93);
            this.labelPageCreditsRemaining.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelPageCreditsRemaining.Name = "labelPageCreditsRemaining";
            this.labelPageCreditsRemaining.Size = new System.Drawing.Size(17, 20);
            this.labelPageCreditsRemaining.TabIndex = 56;
            this.labelPageCreditsRemaining.Text = "0";
            // 
            // TextBoxCountry
            // 
            // 
            // 
            // 
            this.TextBoxCountry.CustomButton.Image = null;
            this.TextBoxCountry.CustomButton.Location = new System.Drawing.Point(82, 2);
            this.TextBoxCountry.CustomButton.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxCountry.CustomButton.Name = "";
            this.TextBoxCountry.CustomButton.Size = new System.Drawing.Size(23, 23);
            this.TextBoxCountry.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.TextBoxCountry.CustomButton.TabIndex = 1;
            this.TextBoxCountry.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.TextBoxCountry.CustomButton.UseSelectable = true;
            this.TextBoxCountry.CustomButton.Visible = false;
            this.TextBoxCountry.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.TextBoxCountry.Lines = new string[] {
        "US"};
            this.TextBoxCountry.Location = new System.Drawing.Point(420, 23);
            this.TextBoxCountry.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxCountry.MaxLength = 32767;
            this.TextBoxCountry.Name = "TextBoxCountry";
            this.TextBoxCountry.PasswordChar = '\0';
            this.TextBoxCountry.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.TextBoxCountry.SelectedText = "";
            this.TextBoxCountry.SelectionLength = 0;
            this.TextBoxCountry.SelectionStart = 0;
            this.TextBoxCountry.ShortcutsEnabled = true;
            this.TextBoxCountry.Size = new System.Drawing.Size(108, 28);
            this.TextBoxCountry.TabIndex = 58;
            this.TextBoxCountry.Text = "US";
            this.TextBoxCountry.UseSelectable = true;
            this.TextBoxCountry.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.TextBoxCountry.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // metroLabel15
            // 
            this.metroLabel15.AutoSize = true;
            this.metroLabel15.Location = new System.Drawing.Point(337, 23);
            this.metroLabel15.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.metroLabel15.Name = "metroLabel15";
            this.metroLabel15.Size = new System.Drawing.Size(59, 20);
            this.metroLabel15.TabIndex = 57;
            this.metroLabel15.Text = "Country";
            // 
            // TextBoxDMIssue
            // 
            // 
            // 
            // 
            this.TextBoxDMIssue.CustomButton.Image = null;
            this.TextBoxDMIssue.CustomButton.Location = new System.Drawing.Point(26, 2);
            this.TextBoxDMIssue.CustomButton.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxDMIssue.CustomButton.Name = "";
            this.TextBoxDMIssue.CustomButton.Size = new System.Drawing.Size(23, 23);
            this.TextBoxDMIssue.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.TextBoxDMIssue.CustomButton.TabIndex = 1;
            this.TextBoxDMIssue.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.TextBoxDMIssue.CustomButton.UseSelectable = true;
            this.TextBoxDMIssue.CustomButton.Visible = false;
            this.TextBoxDMIssue.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.TextBoxDMIssue.Lines = new string[] {
        "001"};
            this.TextBoxDMIssue.Location = new System.Drawing.Point(107, 48);
            this.TextBoxDMIssue.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxDMIssue.MaxLength = 32767;
            this.TextBoxDMIssue.Name = "TextBoxDMIssue";
            this.TextBoxDMIssue.PasswordChar = '\0';
            this.TextBoxDMIssue.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.TextBoxDMIssue.SelectedText = "";
            this.TextBoxDMIssue.SelectionLength = 0;
            this.TextBoxDMIssue.SelectionStart = 0;
            this.TextBoxDMIssue.ShortcutsEnabled = true;
            this.TextBoxDMIssue.Size = new System.Drawing.Size(52, 28);
            this.TextBoxDMIssue.TabIndex = 60;
            this.TextBoxDMIssue.Text = "001";
            this.TextBoxDMIssue.UseSelectable = true;
            this.TextBoxDMIssue.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.TextBoxDMIssue.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // metroLabel21
            // 
            this.metroLabel21.AutoSize = true;
            this.metroLabel21.Location = new System.Drawing.Point(51, 48);
            this.metroLabel21.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.metroLabel21.Name = "metroLabel21";
            this.metroLabel21.Size = new System.Drawing.Size(40, 20);
            this.metroLabel21.TabIndex = 59;
            this.metroLabel21.Text = "Issue";
            // 
            // TextBoxInWorkNumber
            // 
            // 
            // 
            // 
            this.TextBoxInWorkNumber.CustomButton.Image = null;
            this.TextBoxInWorkNumber.CustomButton.Location = new System.Drawing.Point(10, 2);
            this.TextBoxInWorkNumber.CustomButton.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxInWorkNumber.CustomButton.Name = "";
            this.TextBoxInWorkNumber.CustomButton.Size = new System.Drawing.Size(23, 23);
            this.TextBoxInWorkNumber.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.TextBoxInWorkNumber.CustomButton.TabIndex = 1;
            this.TextBoxInWorkNumber.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.TextBoxInWorkNumber.CustomButton.UseSelectable = true;
            this.TextBoxInWorkNumber.CustomButton.Visible = false;
            this.TextBoxInWorkNumber.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.TextBoxInWorkNumber.Lines = new string[] {
        "00"};
            this.TextBoxInWorkNumber.Location = new System.Drawing.Point(244, 48);
            this.TextBoxInWorkNumber.Margin = new System.Windows.Forms.Padding(4);
            this.TextBoxInWorkNumber.MaxLength = 32767;
            this.TextBoxInWorkNumber.Name = "TextBoxInWorkNumber";
            this.TextBoxInWorkNumber.PasswordChar = '\0';
            this.TextBoxInWorkNumber.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.TextBoxInWorkNumber.SelectedText = "";
            this.TextBoxInWorkNumber.SelectionLength = 0;
            this.TextBoxInWorkNumber.SelectionStart = 0;
            this.TextBoxInWorkNumber.ShortcutsEnabled = true;
            this.TextBoxInWorkNumber.Size = new System.Drawing.Size(36, 28);
            this.TextBoxInWorkNumber.TabIndex = 62;
            this.TextBoxInWorkNumber.Text = "00";
            this.TextBoxInWorkNumber.UseSelectable = true;
            this.TextBoxInWorkNumber.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.TextBoxInWorkNumber.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // metroLabel22
            // 
            this.metroLabel22.AutoSize = true;
            this.metroLabel22.Location = new System.Drawing.Point(169, 48);
            this.metroLabel22.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.metroLabel22.Name = "metroLabel22";
            this.metroLabel22.Size = new System.Drawing.Size(58, 20);
            this.metroLabel22.TabIndex = 61;
            this.metroLabel22.Text = "In-Work";
            // 
            // metroLabel23
            // 
            this.metroLabel23.AutoSize = true;
            this.metroLabel23.Location = new System.Drawing.Point(15, 21);
            this.metroLabel23.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.metroLabel23.Name = "metroLabel23";
            this.metroLabel23.Size = new System.Drawing.Size(122, 20);
            this.metroLabel23.TabIndex = 63;
            this.metroLabel23.Text = "DM Issue Number";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.TextBoxSupportEquip);
            this.groupBox1.Controls.Add(this.metroLabel6);
            this.groupBox1.Controls.Add(this.metroLabel7);
            this.groupBox1.Controls.Add(this.metroLabel8);
            this.groupBox1.Controls.Add(this.metroLabel9);
            this.groupBox1.Controls.Add(this.metroLabel10);
            this.groupBox1.Controls.Add(this.metroLabel11);
            this.groupBox1.Controls.Add(this.TextBoxFigures);
            this.groupBox1.Controls.Add(this.TextBoxTables);
            this.groupBox1.Controls.Add(this.TextBoxSpares);
            this.groupBox1.Controls.Add(this.TextBoxSupplies);
            this.groupBox1.Controls.Add(this.TextBoxFigNumber);
            this.groupBox1.Controls.Add(this.TextBoxTableNumber);
            this.groupBox1.Controls.Add(this.TextBoxSupEqNumber);
            this.groupBox1.Controls.Add(this.TextBoxSpareNumber);
            this.groupBox1.Controls.Add(this.TextBoxSupplyNumber);
            this.groupBox1.Location = new System.Drawing.Point(23, 437);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1.Size = new System.Drawing.Size(569, 190);
            this.groupBox1.TabIndex = 64;
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.TextBoxICN2);
            this.groupBox2.Controls.Add(this.metroLabel1);
            this.groupBox2.Controls.Add(this.TextBoxICNshortCage);
            this.groupBox2.Controls.Add(this.metroLabel16);
            this.groupBox2.Controls.Add(this.TextBoxSequenceNumber);
            this.groupBox2.Controls.Add(this.metroLabel19);
            this.groupBox2.Controls.Add(this.metroLabel20);
            this.groupBox2.Location = new System.Drawing.Point(23, 364);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox2.Size = new System.Drawing.Size(569, 65);
            this.groupBox2.TabIndex = 65;
            this.groupBox2.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.metroLabel22);
            this.groupBox3.Controls.Add(this.metroLabel21);
            this.groupBox3.Controls.Add(this.TextBoxDMIssue);
            this.groupBox3.Controls.Add(this.metroLabel23);
            this.groupBox3.Controls.Add(this.TextBoxInWorkNumber);
            this.groupBox3.Location = new System.Drawing.Point(288, 635);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox3.Size = new System.Drawing.Size(304, 90);
            this.groupBox3.TabIndex = 66;
            this.groupBox3.TabStop = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.ButtonPurchaseCredits);
            this.groupBox4.Controls.Add(this.ButtonPageCreditSelect);
            this.groupBox4.Controls.Add(this.TextBoxPageCredit);
            this.groupBox4.Controls.Add(this.metroLabel18);
            this.groupBox4.Controls.Add(this.buttonRegisterCreditFile);
            this.groupBox4.Controls.Add(this.metroLabel5);
            this.groupBox4.Controls.Add(this.labelPageCreditsRemaining);
            this.groupBox4.Location = new System.Drawing.Point(21, 733);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox4.Size = new System.Drawing.Size(571, 129);
            this.groupBox4.TabIndex = 67;
            this.groupBox4.TabStop = false;
            // 
            // ButtonPurchaseCredits
            // 
            this.ButtonPurchaseCredits.Location = new System.Drawing.Point(183, 85);
            this.ButtonPurchaseCredits.Margin = new System.Windows.Forms.Padding(4);
            this.ButtonPurchaseCredits.Name = "ButtonPurchaseCredits";
            this.ButtonPurchaseCredits.Size = new System.Drawing.Size(128, 28);
            this.ButtonPurchaseCredits.TabIndex = 57;
            this.ButtonPurchaseCredits.Text = "Purchase Credits";
            this.ButtonPurchaseCredits.UseSelectable = true;
            this.ButtonPurchaseCredits.Click += new System.EventHandler(this.ButtonPurchaseCredits_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.metroLabel24);
            this.groupBox5.Controls.Add(this.BrexTextBoxLoc);
            this.groupBox5.Controls.Add(this.BrexTextBoxInfoCV);
            this.groupBox5.Controls.Add(this.BrexTextBoxInfoCode);
            this.groupBox5.Controls.Add(this.BrexTextBoxDCV);
            this.groupBox5.Controls.Add(this.BrexTextBoxDC);
            this.groupBox5.Controls.Add(this.BrexTextBoxUnit);
            this.groupBox5.Controls.Add(this.BrexTextBoxSubSubSys);
            this.groupBox5.Controls.Add(this.BrexTextBoxSubSys);
            this.groupBox5.Controls.Add(this.BrexTextBoxSys);
            this.groupBox5.Controls.Add(this.BrexTextBoxSD);
            this.groupBox5.Controls.Add(this.BrexTextBoxMI);
            this.groupBox5.Controls.Add(this.TextBoxCountry);
            this.groupBox5.Controls.Add(this.TextBoxOrig);
            this.groupBox5.Controls.Add(this.metroLabel2);
            this.groupBox5.Controls.Add(this.TextBoxRPCCage);
            this.groupBox5.Controls.Add(this.metroLabel3);
            this.groupBox5.Controls.Add(this.metroLabel12);
            this.groupBox5.Controls.Add(this.metroLabel15);
            this.groupBox5.Controls.Add(this.TextBoxLanguage);
            this.groupBox5.Controls.Add(this.metroLabel13);
            this.groupBox5.Controls.Add(this.TextBoxSecurity);
            this.groupBox5.Location = new System.Drawing.Point(24, 150);
            this.groupBox5.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox5.Size = new System.Drawing.Size(568, 206);
            this.groupBox5.TabIndex = 68;
            this.groupBox5.TabStop = false;
            // 
            // metroLabel24
            // 
            this.metroLabel24.AutoSize = true;
            this.metroLabel24.Location = new System.Drawing.Point(8, 122);
            this.metroLabel24.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.metroLabel24.Name = "metroLabel24";
            this.metroLabel24.Size = new System.Drawing.Size(91, 20);
            this.metroLabel24.TabIndex = 88;
            this.metroLabel24.Text = "BREX DM Ref";
            // 
            // BrexTextBoxLoc
            // 
            this.BrexTextBoxLoc.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            // 
            // 
            // 
            this.BrexTextBoxLoc.CustomButton.Image = null;
            this.BrexTextBoxLoc.CustomButton.Location = new System.Drawing.Point(1, 2);
            this.BrexTextBoxLoc.CustomButton.Margin = new System.Windows.Forms.Padding(4);
            this.BrexTextBoxLoc.CustomButton.Name = "";
            this.BrexTextBoxLoc.CustomButton.Size = new System.Drawing.Size(23, 23);
            this.BrexTextBoxLoc.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.BrexTextBoxLoc.CustomButton.TabIndex = 1;
            this.BrexTextBoxLoc.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.BrexTextBoxLoc.CustomButton.UseSelectable = true;
            this.BrexTextBoxLoc.CustomButton.Visible = false;
            this.BrexTextBoxLoc.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.BrexTextBoxLoc.Lines = new string[] {
        "D"};
            this.BrexTextBoxLoc.Location = new System.Drawing.Point(500, 149);
            this.BrexTextBoxLoc.Margin = new System.Windows.Forms.Padding(4);
            this.BrexTextBoxLoc.MaxLength = 32767;
            this.BrexTextBoxLoc.Name = "BrexTextBoxLoc";
            this.BrexTextBoxLoc.PasswordChar = '\0';
            this.BrexTextBoxLoc.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.BrexTextBoxLoc.SelectedText = "";
            this.BrexTextBoxLoc.SelectionLength = 0;
            this.BrexTextBoxLoc.SelectionStart = 0;
            this.BrexTextBoxLoc.ShortcutsEnabled = true;
            this.BrexTextBoxLoc.Size = new System.Drawing.Size(27, 28);
            this.BrexTextBoxLoc.TabIndex = 87;
            this.BrexTextBoxLoc.Text = "D";
            this.BrexTextBoxLoc.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.BrexTextBoxLoc.UseSelectable = true;
            this.BrexTextBoxLoc.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.BrexTextBoxLoc.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // BrexTextBoxInfoCV
            // 
            this.BrexTextBoxInfoCV.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            // 
            // 
            // 
            this.BrexTextBoxInfoCV.CustomButton.Image = null;
            this.BrexTextBoxInfoCV.CustomButton.Location = new System.Drawing.Point(1, 2);
            this.BrexTextBoxInfoCV.CustomButton.Margin = new System.Windows.Forms.Padding(4);
            this.BrexTextBoxInfoCV.CustomButton.Name = "";
            this.BrexTextBoxInfoCV.CustomButton.Size = new System.Drawing.Size(23, 23);
            this.BrexTextBoxInfoCV.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.BrexTextBoxInfoCV.CustomButton.TabIndex = 1;
            this.BrexTextBoxInfoCV.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.BrexTextBoxInfoCV.CustomButton.UseSelectable = true;
            this.BrexTextBoxInfoCV.CustomButton.Visible = false;
            this.BrexTextBoxInfoCV.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.BrexTextBoxInfoCV.Lines = new string[] {
        "A"};
            this.BrexTextBoxInfoCV.Location = new System.Drawing.Point(472, 149);
            this.BrexTextBoxInfoCV.Margin = new System.Windows.Forms.Padding(4);
            this.BrexTextBoxInfoCV.MaxLength = 32767;
            this.BrexTextBoxInfoCV.Name = "BrexTextBoxInfoCV";
            this.BrexTextBoxInfoCV.PasswordChar = '\0';
            this.BrexTextBoxInfoCV.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.BrexTextBoxInfoCV.SelectedText = "";
            this.BrexTextBoxInfoCV.SelectionLength = 0;
            this.BrexTextBoxInfoCV.SelectionStart = 0;
            this.BrexTextBoxInfoCV.ShortcutsEnabled = true;
            this.BrexTextBoxInfoCV.Size = new System.Drawing.Size(27, 28);
            this.BrexTextBoxInfoCV.TabIndex = 86;
            this.BrexTextBoxInfoCV.Text = "A";
            this.BrexTextBoxInfoCV.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.BrexTextBoxInfoCV.UseSelectable = true;
            this.BrexTextBoxInfoCV.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.BrexTextBoxInfoCV.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // BrexTextBoxInfoCode
            // 
            // 
            // 
            // 
            this.BrexTextBoxInfoCode.CustomButton.Image = null;
            this.BrexTextBoxInfoCode.CustomButton.Location = new System.Drawing.Point(30, 2);
            this.BrexTextBoxInfoCode.CustomButton.Margin = new System.Windows.Forms.Padding(4);
            this.BrexTextBoxInfoCode.CustomButton.Name = "";
            this.BrexTextBoxInfoCode.CustomButton.Size = new System.Drawing.Size(23, 23);
            this.BrexTextBoxInfoCode.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.BrexTextBoxInfoCode.CustomButton.TabIndex = 1;
            this.BrexTextBoxInfoCode.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.BrexTextBoxInfoCode.CustomButton.UseSelectable = true;
            this.BrexTextBoxInfoCode.CustomButton.Visible = false;
            this.BrexTextBoxInfoCode.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.BrexTextBoxInfoCode.Lines = new string[] {
        "022"};
            this.BrexTextBoxInfoCode.Location = new System.Drawing.Point(411, 149);
            this.BrexTextBoxInfoCode.Margin = new System.Windows.Forms.Padding(4);
            this.BrexTextBoxInfoCode.MaxLength = 32767;
            this.BrexTextBoxInfoCode.Name = "BrexTextBoxInfoCode";
            this.BrexTextBoxInfoCode.PasswordChar = '\0';
            this.BrexTextBoxInfoCode.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.BrexTextBoxInfoCode.SelectedText = "";
            this.BrexTextBoxInfoCode.SelectionLength = 0;
            this.BrexTextBoxInfoCode.SelectionStart = 0;
            this.BrexTextBoxInfoCode.ShortcutsEnabled = true;
            this.BrexTextBoxInfoCode.Size = new System.Drawing.Size(56, 28);
            this.BrexTextBoxInfoCode.TabIndex = 85;
            this.BrexTextBoxInfoCode.Text = "022";
            this.BrexTextBoxInfoCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.BrexTextBoxInfoCode.UseSelectable = true;
            this.BrexTextBoxInfoCode.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.BrexTextBoxInfoCode.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // BrexTextBoxDCV
            // 
            this.BrexTextBoxDCV.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            // 
            // 
            // 
            this.BrexTextBoxDCV.CustomButton.Image = null;
            this.BrexTextBoxDCV.CustomButton.Location = new System.Drawing.Point(11, 2);
            this.BrexTextBoxDCV.CustomButton.Margin = new System.Windows.Forms.Padding(4);
            this.BrexTextBoxDCV.CustomButton.Name = "";
            this.BrexTextBoxDCV.CustomButton.Size = new System.Drawing.Size(23, 23);
            this.BrexTextBoxDCV.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.BrexTextBoxDCV.CustomButton.TabIndex = 1;
            this.BrexTextBoxDCV.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.BrexTextBoxDCV.CustomButton.UseSelectable = true;
            this.BrexTextBoxDCV.CustomButton.Visible = false;
            this.BrexTextBoxDCV.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.BrexTextBoxDCV.Lines = new string[] {
        "A"};
            this.BrexTextBoxDCV.Location = new System.Drawing.Point(370, 149);
            this.BrexTextBoxDCV.Margin = new System.Windows.Forms.Padding(4);
            this.BrexTextBoxDCV.MaxLength = 32767;
            this.BrexTextBoxDCV.Name = "BrexTextBoxDCV";
            this.BrexTextBoxDCV.PasswordChar = '\0';
            this.BrexTextBoxDCV.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.BrexTextBoxDCV.SelectedText = "";
            this.BrexTextBoxDCV.SelectionLength = 0;
            this.BrexTextBoxDCV.SelectionStart = 0;
            this.BrexTextBoxDCV.ShortcutsEnabled = true;
            this.BrexTextBoxDCV.Size = new System.Drawing.Size(37, 28);
            this.BrexTextBoxDCV.TabIndex = 84;
            this.BrexTextBoxDCV.Text = "A";
            this.BrexTextBoxDCV.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.BrexTextBoxDCV.UseSelectable = true;
            this.BrexTextBoxDCV.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.BrexTextBoxDCV.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // BrexTextBoxDC
            // 
            this.BrexTextBoxDC.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            // 
            // 
            // 
            this.BrexTextBoxDC.CustomButton.Image = null;
            this.BrexTextBoxDC.CustomButton.Location = new System.Drawing.Point(26, 2);
            this.BrexTextBoxDC.CustomButton.Margin = new System.Windows.Forms.Padding(4);
            this.BrexTextBoxDC.CustomButton.Name = "";
            this.BrexTextBoxDC.CustomButton.Size = new System.Drawing.Size(23, 23);
            this.BrexTextBoxDC.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.BrexTextBoxDC.CustomButton.TabIndex = 1;
            this.BrexTextBoxDC.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.BrexTextBoxDC.CustomButton.UseSelectable = true;
            this.BrexTextBoxDC.CustomButton.Visible = false;
            this.BrexTextBoxDC.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.BrexTextBoxDC.Lines = new string[] {
        "00"};
            this.BrexTextBoxDC.Location = new System.Drawing.Point(311, 149);
            this.BrexTextBoxDC.Margin = new System.Windows.Forms.Padding(4);
            this.BrexTextBoxDC.MaxLength = 32767;
            this.BrexTextBoxDC.Name = "BrexTextBoxDC";
            this.BrexTextBoxDC.PasswordChar = '\0';
            this.BrexTextBoxDC.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.BrexTextBoxDC.SelectedText = "";
            this.BrexTextBoxDC.SelectionLength = 0;
            this.BrexTextBoxDC.SelectionStart = 0;
            this.BrexTextBoxDC.ShortcutsEnabled = true;
            this.BrexTextBoxDC.Size = new System.Drawing.Size(52, 28);
            this.BrexTextBoxDC.TabIndex = 83;
            this.BrexTextBoxDC.Text = "00";
            this.BrexTextBoxDC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.BrexTextBoxDC.UseSelectable = true;
            this.BrexTextBoxDC.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.BrexTextBoxDC.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // BrexTextBoxUnit
            // 
            this.BrexTextBoxUnit.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            // 
            // 
            // 
            this.BrexTextBoxUnit.CustomButton.Image = null;
            this.BrexTextBoxUnit.CustomButton.Location = new System.Drawing.Point(19, 2);
            this.BrexTextBoxUnit.CustomButton.Margin = new System.Windows.Forms.Padding(4);
            this.BrexTextBoxUnit.CustomButton.Name = "";
            this.BrexTextBoxUnit.CustomButton.Size = new System.Drawing.Size(23, 23);
            this.BrexTextBoxUnit.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.BrexTextBoxUnit.CustomButton.TabIndex = 1;
            this.BrexTextBoxUnit.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.BrexTextBoxUnit.CustomButton.UseSelectable = true;
            this.BrexTextBoxUnit.CustomButton.Visible = false;
            this.BrexTextBoxUnit.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.BrexTextBoxUnit.Lines = new string[] {
        "0301"};
            this.BrexTextBoxUnit.Location = new System.Drawing.Point(263, 149);
            this.BrexTextBoxUnit.Margin = new System.Windows.Forms.Padding(4);
            this.BrexTextBoxUnit.MaxLength = 32767;
            this.BrexTextBoxUnit.Name = "BrexTextBoxUnit";
            this.BrexTextBoxUnit.PasswordChar = '\0';
            this.BrexTextBoxUnit.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.BrexTextBoxUnit.SelectedText = "";
            this.BrexTextBoxUnit.SelectionLength = 0;
            this.BrexTextBoxUnit.SelectionStart = 0;
            this.BrexTextBoxUnit.ShortcutsEnabled = true;
            this.BrexTextBoxUnit.Size = new System.Drawing.Size(45, 28);
            this.BrexTextBoxUnit.TabIndex = 82;
            this.BrexTextBoxUnit.Text = "0301";
            this.BrexTextBoxUnit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.BrexTextBoxUnit.UseSelectable = true;
            this.BrexTextBoxUnit.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.BrexTextBoxUnit.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // BrexTextBoxSubSubSys
            // 
            this.BrexTextBoxSubSubSys.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            // 
            // 
            // 
            this.BrexTextBoxSubSubSys.CustomButton.Image = null;
            this.BrexTextBoxSubSubSys.CustomButton.Location = new System.Drawing.Point(1, 2);
            this.BrexTextBoxSubSubSys.CustomButton.Margin = new System.Windows.Forms.Padding(4);
            this.BrexTextBoxSubSubSys.CustomButton.Name = "";
            this.BrexTextBoxSubSubSys.CustomButton.Size = new System.Drawing.Size(23, 23);
            this.BrexTextBoxSubSubSys.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.BrexTextBoxSubSubSys.CustomButton.TabIndex = 1;
            this.BrexTextBoxSubSubSys.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.BrexTextBoxSubSubSys.CustomButton.UseSelectable = true;
            this.BrexTextBoxSubSubSys.CustomButton.Visible = false;
            this.BrexTextBoxSubSubSys.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.BrexTextBoxSubSubSys.Lines = new string[] {
        "0"};
            this.BrexTextBoxSubSubSys.Location = new System.Drawing.Point(233, 149);
            this.BrexTextBoxSubSubSys.Margin = new System.Windows.Forms.Padding(4);
            this.BrexTextBoxSubSubSys.MaxLength = 32767;
            this.BrexTextBoxSubSubSys.Name = "BrexTextBoxSubSubSys";
            this.BrexTextBoxSubSubSys.PasswordChar = '\0';
            this.BrexTextBoxSubSubSys.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.BrexTextBoxSubSubSys.SelectedText = "";
            this.BrexTextBoxSubSubSys.SelectionLength = 0;
            this.BrexTextBoxSubSubSys.SelectionStart = 0;
            this.BrexTextBoxSubSubSys.ShortcutsEnabled = true;
            this.BrexTextBoxSubSubSys.Size = new System.Drawing.Size(27, 28);
            this.BrexTextBoxSubSubSys.TabIndex = 81;
            this.BrexTextBoxSubSubSys.Text = "0";
            this.BrexTextBoxSubSubSys.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.BrexTextBoxSubSubSys.UseSelectable = true;
            this.BrexTextBoxSubSubSys.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.BrexTextBoxSubSubSys.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // BrexTextBoxSubSys
            // 
            this.BrexTextBoxSubSys.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            // 
            // 
            // 
            this.BrexTextBoxSubSys.CustomButton.Image = null;
            this.BrexTextBoxSubSys.CustomButton.Location = new System.Drawing.Point(1, 2);
            this.BrexTextBoxSubSys.CustomButton.Margin = new System.Windows.Forms.Padding(4);
            this.BrexTextBoxSubSys.CustomButton.Name = "";
            this.BrexTextBoxSubSys.CustomButton.Size = new System.Drawing.Size(23, 23);
            this.BrexTextBoxSubSys.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.BrexTextBoxSubSys.CustomButton.TabIndex = 1;
            this.BrexTextBoxSubSys.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.BrexTextBoxSubSys.CustomButton.UseSelectable = true;
            this.BrexTextBoxSubSys.CustomButton.Visible = false;
            this.BrexTextBoxSubSys.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.BrexTextBoxSubSys.Lines = new string[] {
        "1"};
            this.BrexTextBoxSubSys.Location = new System.Drawing.Point(201, 149);
            this.BrexTextBoxSubSys.Margin = new System.Windows.Forms.Padding(4);
            this.BrexTextBoxSubSys.MaxLength = 32767;
            this.BrexTextBoxSubSys.Name = "BrexTextBoxSubSys";
            this.BrexTextBoxSubSys.PasswordChar = '\0';
            this.BrexTextBoxSubSys.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.BrexTextBoxSubSys.SelectedText = "";
            this.BrexTextBoxSubSys.SelectionLength = 0;
            this.BrexTextBoxSubSys.SelectionStart = 0;
            this.BrexTextBoxSubSys.ShortcutsEnabled = true;
            this.BrexTextBoxSubSys.Size = new System.Drawing.Size(27, 28);
            this.BrexTextBoxSubSys.TabIndex = 80;
            this.BrexTextBoxSubSys.Text = "1";
            this.BrexTextBoxSubSys.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.BrexTextBoxSubSys.UseSelectable = true;
            this.BrexTextBoxSubSys.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.BrexTextBoxSubSys.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // BrexTextBoxSys
            // 
            this.BrexTextBoxSys.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            // 
            // 
            // 
            this.BrexTextBoxSys.CustomButton.Image = null;
            this.BrexTextBoxSys.CustomButton.Location = new System.Drawing.Point(18, 2);
            this.BrexTextBoxSys.CustomButton.Margin = new System.Windows.Forms.Padding(4);
            this.BrexTextBoxSys.CustomButton.Name = "";
            this.BrexTextBoxSys.CustomButton.Size = new System.Drawing.Size(23, 23);
            this.BrexTextBoxSys.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.BrexTextBoxSys.CustomButton.TabIndex = 1;
            this.BrexTextBoxSys.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.BrexTextBoxSys.CustomButton.UseSelectable = true;
            this.BrexTextBoxSys.CustomButton.Visible = false;
            this.BrexTextBoxSys.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.BrexTextBoxSys.Lines = new string[] {
        "04"};
            this.BrexTextBoxSys.Location = new System.Drawing.Point(155, 149);
            this.BrexTextBoxSys.Margin = new System.Windows.Forms.Padding(4);
            this.BrexTextBoxSys.MaxLength = 32767;
            this.BrexTextBoxSys.Name = "BrexTextBoxSys";
            this.BrexTextBoxSys.PasswordChar = '\0';
            this.BrexTextBoxSys.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.BrexTextBoxSys.SelectedText = "";
            this.BrexTextBoxSys.SelectionLength = 0;
            this.BrexTextBoxSys.SelectionStart = 0;
            this.BrexTextBoxSys.ShortcutsEnabled = true;
            this.BrexTextBoxSys.Size = new System.Drawing.Size(44, 28);
            this.BrexTextBoxSys.TabIndex = 79;
            this.BrexTextBoxSys.Text = "04";
            this.BrexTextBoxSys.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.BrexTextBoxSys.UseSelectable = true;
            this.BrexTextBoxSys.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.BrexTextBoxSys.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // BrexTextBoxSD
            // 
            this.BrexTextBoxSD.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            // 
            // 
            // 
            this.BrexTextBoxSD.CustomButton.Image = null;
            this.BrexTextBoxSD.CustomButton.Location = new System.Drawing.Point(23, 2);
            this.BrexTextBoxSD.CustomButton.Margin = new System.Windows.Forms.Padding(4);
            this.BrexTextBoxSD.CustomButton.Name = "";
            this.BrexTextBoxSD.CustomButton.Size = new System.Drawing.Size(23, 23);
            this.BrexTextBoxSD.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.BrexTextBoxSD.CustomButton.TabIndex = 1;
            this.BrexTextBoxSD.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.BrexTextBoxSD.CustomButton.UseSelectable = true;
            this.BrexTextBoxSD.CustomButton.Visible = false;
            this.BrexTextBoxSD.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.BrexTextBoxSD.Lines = new string[] {
        "A"};
            this.BrexTextBoxSD.Location = new System.Drawing.Point(102, 149);
            this.BrexTextBoxSD.Margin = new System.Windows.Forms.Padding(4);
            this.BrexTextBoxSD.MaxLength = 32767;
            this.BrexTextBoxSD.Name = "BrexTextBoxSD";
            this.BrexTextBoxSD.PasswordChar = '\0';
            this.BrexTextBoxSD.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.BrexTextBoxSD.SelectedText = "";
            this.BrexTextBoxSD.SelectionLength = 0;
            this.BrexTextBoxSD.SelectionStart = 0;
            this.BrexTextBoxSD.ShortcutsEnabled = true;
            this.BrexTextBoxSD.Size = new System.Drawing.Size(49, 28);
            this.BrexTextBoxSD.TabIndex = 78;
            this.BrexTextBoxSD.Text = "A";
            this.BrexTextBoxSD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.BrexTextBoxSD.UseSelectable = true;
            this.BrexTextBoxSD.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.BrexTextBoxSD.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // BrexTextBoxMI
            // 
            this.BrexTextBoxMI.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            // 
            // 
            // 
            this.BrexTextBoxMI.CustomButton.Image = null;
            this.BrexTextBoxMI.CustomButton.Location = new System.Drawing.Point(59, 2);
            this.BrexTextBoxMI.CustomButton.Margin = new System.Windows.Forms.Padding(4);
            this.BrexTextBoxMI.CustomButton.Name = "";
            this.BrexTextBoxMI.CustomButton.Size = new System.Drawing.Size(23, 23);
            this.BrexTextBoxMI.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.BrexTextBoxMI.CustomButton.TabIndex = 1;
            this.BrexTextBoxMI.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.BrexTextBoxMI.CustomButton.UseSelectable = true;
            this.BrexTextBoxMI.CustomButton.Visible = false;
            this.BrexTextBoxMI.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.BrexTextBoxMI.Lines = new string[] {
        "S1000D"};
            this.BrexTextBoxMI.Location = new System.Drawing.Point(11, 149);
            this.BrexTextBoxMI.Margin = new System.Windows.Forms.Padding(4);
            this.BrexTextBoxMI.MaxLength = 32767;
            this.BrexTextBoxMI.Name = "BrexTextBoxMI";
            this.BrexTextBoxMI.PasswordChar = '\0';
            this.BrexTextBoxMI.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.BrexTextBoxMI.SelectedText = "";
            this.BrexTextBoxMI.SelectionLength = 0;
            this.BrexTextBoxMI.SelectionStart = 0;
            this.BrexTextBoxMI.ShortcutsEnabled = true;
            this.BrexTextBoxMI.Size = new System.Drawing.Size(85, 28);
            this.BrexTextBoxMI.TabIndex = 77;
            this.BrexTextBoxMI.Text = "S1000D";
            this.BrexTextBoxMI.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.BrexTextBoxMI.UseSelectable = true;
            this.BrexTextBoxMI.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.BrexTextBoxMI.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // buttonSolrazoConnection
            // 
            this.buttonSolrazoConnection.Enabled = false;
            this.buttonSolrazoConnection.Location = new System.Drawing.Point(31, 923);
            this.buttonSolrazoConnection.Margin = new System.Windows.Forms.Padding(4);
            this.buttonSolrazoConnection.Name = "buttonSolrazoConnection";
            this.buttonSolrazoConnection.Size = new System.Drawing.Size(152, 28);
            this.buttonSolrazoConnection.TabIndex = 57;
            this.buttonSolrazoConnection.Text = "Solrazo Connection";
            this.buttonSolrazoConnection.UseSelectable = true;
            this.buttonSolrazoConnection.Click += new System.EventHandler(this.buttonSolrazoConnection_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.ItemSize = new System.Drawing.Size(100, 30);
            this.tabControl1.Location = new System.Drawing.Point(30, 4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(622, 903);
            this.tabControl1.TabIndex = 69;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Controls.Add(this.ButtonNewProject);
            this.tabPage1.Controls.Add(this.TextBoxDMRLfile);
            this.tabPage1.Controls.Add(this.groupBox5);
            this.tabPage1.Controls.Add(this.metroLabel4);
            this.tabPage1.Controls.Add(this.groupBox4);
            this.tabPage1.Controls.Add(this.ButtonDMRLselect);
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Controls.Add(this.comboBoxProject);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.metroLabel14);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.comboBoxSchema);
            this.tabPage1.Controls.Add(this.CheckBoxForceContainerDMC);
            this.tabPage1.Controls.Add(this.metroLabel17);
            this.tabPage1.Controls.Add(this.CheckBoxHighlightStyledText);
            this.tabPage1.Location = new System.Drawing.Point(4, 34);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(614, 865);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Defaults";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.White;
            this.tabPage2.Controls.Add(this.groupBox9);
            this.tabPage2.Controls.Add(this.groupBox8);
            this.tabPage2.Controls.Add(this.Supplies);
            this.tabPage2.Controls.Add(this.groupBox7);
            this.tabPage2.Controls.Add(this.groupBox6);
            this.tabPage2.Location = new System.Drawing.Point(4, 34);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(614, 865);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "CIR";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.metroButton12);
            this.groupBox9.Controls.Add(this.metroLabel33);
            this.groupBox9.Controls.Add(this.metroButton13);
            this.groupBox9.Controls.Add(this.textBoxCautionsCIRfile);
            this.groupBox9.Controls.Add(this.buttonCautionChoose);
            this.groupBox9.Controls.Add(this.metroLabel34);
            this.groupBox9.Location = new System.Drawing.Point(8, 675);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(594, 153);
            this.groupBox9.TabIndex = 43;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "CAUTIONS";
            // 
            // metroButton12
            // 
            this.metroButton12.Location = new System.Drawing.Point(468, 101);
            this.metroButton12.Margin = new System.Windows.Forms.Padding(4);
            this.metroButton12.Name = "metroButton12";
            this.metroButton12.Size = new System.Drawing.Size(113, 38);
            this.metroButton12.TabIndex = 39;
            this.metroButton12.Text = "Generate CIR";
            this.metroButton12.UseSelectable = true;
            this.metroButton12.Visible = false;
            // 
            // metroLabel33
            // 
            this.metroLabel33.AutoSize = true;
            this.metroLabel33.Location = new System.Drawing.Point(351, 77);
            this.metroLabel33.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.metroLabel33.Name = "metroLabel33";
            this.metroLabel33.Size = new System.Drawing.Size(230, 20);
            this.metroLabel33.TabIndex = 38;
            this.metroLabel33.Text = "Create new Cautions CIR from Excel";
            this.metroLabel33.Visible = false;
            // 
            // metroButton13
            // 
            this.metroButton13.Location = new System.Drawing.Point(321, 101);
            this.metroButton13.Margin = new System.Windows.Forms.Padding(4);
            this.metroButton13.Name = "metroButton13";
            this.metroButton13.Size = new System.Drawing.Size(139, 38);
            this.metroButton13.TabIndex = 37;
            this.metroButton13.Text = "Edit Excel Template";
            this.metroButton13.UseSelectable = true;
            this.metroButton13.Visible = false;
            // 
            // textBoxCautionsCIRfile
            // 
            this.textBoxCautionsCIRfile.CustomButton.Image = null;
            this.textBoxCautionsCIRfile.CustomButton.Location = new System.Drawing.Point(366, 2);
            this.textBoxCautionsCIRfile.CustomButton.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxCautionsCIRfile.CustomButton.Name = "";
            this.textBoxCautionsCIRfile.CustomButton.Size = new System.Drawing.Size(23, 23);
            this.textBoxCautionsCIRfile.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.textBoxCautionsCIRfile.CustomButton.TabIndex = 1;
            this.textBoxCautionsCIRfile.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.textBoxCautionsCIRfile.CustomButton.UseSelectable = true;
            this.textBoxCautionsCIRfile.CustomButton.Visible = false;
            this.textBoxCautionsCIRfile.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.textBoxCautionsCIRfile.Lines = new string[0];
            this.textBoxCautionsCIRfile.Location = new System.Drawing.Point(89, 36);
            this.textBoxCautionsCIRfile.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxCautionsCIRfile.MaxLength = 32767;
            this.textBoxCautionsCIRfile.Name = "textBoxCautionsCIRfile";
            this.textBoxCautionsCIRfile.PasswordChar = '\0';
            this.textBoxCautionsCIRfile.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.textBoxCautionsCIRfile.SelectedText = "";
            this.textBoxCautionsCIRfile.SelectionLength = 0;
            this.textBoxCautionsCIRfile.SelectionStart = 0;
            this.textBoxCautionsCIRfile.ShortcutsEnabled = true;
            this.textBoxCautionsCIRfile.Size = new System.Drawing.Size(392, 28);
            this.textBoxCautionsCIRfile.TabIndex = 34;
            this.textBoxCautionsCIRfile.UseSelectable = true;
            this.textBoxCautionsCIRfile.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.textBoxCautionsCIRfile.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // buttonCautionChoose
            // 
            this.buttonCautionChoose.Location = new System.Drawing.Point(489, 36);
            this.buttonCautionChoose.Margin = new System.Windows.Forms.Padding(4);
            this.buttonCautionChoose.Name = "buttonCautionChoose";
            this.buttonCautionChoose.Size = new System.Drawing.Size(92, 28);
            this.buttonCautionChoose.TabIndex = 36;
            this.buttonCautionChoose.Text = "Choose";
            this.buttonCautionChoose.UseSelectable = true;
            this.buttonCautionChoose.Click += new System.EventHandler(this.buttonCautionChoose_Click);
            // 
            // metroLabel34
            // 
            this.metroLabel34.AutoSize = true;
            this.metroLabel34.Location = new System.Drawing.Point(1, 44);
            this.metroLabel34.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.metroLabel34.Name = "metroLabel34";
            this.metroLabel34.Size = new System.Drawing.Size(86, 20);
            this.metroLabel34.TabIndex = 35;
            this.metroLabel34.Text = "Cautions CIR";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.metroButton9);
            this.groupBox8.Controls.Add(this.metroLabel31);
            this.groupBox8.Controls.Add(this.metroButton10);
            this.groupBox8.Controls.Add(this.textBoxWarningsCIRfile);
            this.groupBox8.Controls.Add(this.burronWarningsChoose);
            this.groupBox8.Controls.Add(this.metroLabel32);
            this.groupBox8.Location = new System.Drawing.Point(7, 516);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(594, 153);
            this.groupBox8.TabIndex = 42;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "WARNINGS";
            // 
            // metroButton9
            // 
            this.metroButton9.Location = new System.Drawing.Point(468, 101);
            this.metroButton9.Margin = new System.Windows.Forms.Padding(4);
            this.metroButton9.Name = "metroButton9";
            this.metroButton9.Size = new System.Drawing.Size(113, 38);
            this.metroButton9.TabIndex = 39;
            this.metroButton9.Text = "Generate CIR";
            this.metroButton9.UseSelectable = true;
            this.metroButton9.Visible = false;
            // 
            // metroLabel31
            // 
            this.metroLabel31.AutoSize = true;
            this.metroLabel31.Location = new System.Drawing.Point(347, 77);
            this.metroLabel31.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.metroLabel31.Name = "metroLabel31";
            this.metroLabel31.Size = new System.Drawing.Size(234, 20);
            this.metroLabel31.TabIndex = 38;
            this.metroLabel31.Text = "Create new Warnings CIR from Excel";
            this.metroLabel31.Visible = false;
            // 
            // metroButton10
            // 
            this.metroButton10.Location = new System.Drawing.Point(321, 101);
            this.metroButton10.Margin = new System.Windows.Forms.Padding(4);
            this.metroButton10.Name = "metroButton10";
            this.metroButton10.Size = new System.Drawing.Size(139, 38);
            this.metroButton10.TabIndex = 37;
            this.metroButton10.Text = "Edit Excel Template";
            this.metroButton10.UseSelectable = true;
            this.metroButton10.Visible = false;
            // 
            // textBoxWarningsCIRfile
            // 
            this.textBoxWarningsCIRfile.CustomButton.Image = null;
            this.textBoxWarningsCIRfile.CustomButton.Location = new System.Drawing.Point(366, 2);
            this.textBoxWarningsCIRfile.CustomButton.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxWarningsCIRfile.CustomButton.Name = "";
            this.textBoxWarningsCIRfile.CustomButton.Size = new System.Drawing.Size(23, 23);
            this.textBoxWarningsCIRfile.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.textBoxWarningsCIRfile.CustomButton.TabIndex = 1;
            this.textBoxWarningsCIRfile.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.textBoxWarningsCIRfile.CustomButton.UseSelectable = true;
            this.textBoxWarningsCIRfile.CustomButton.Visible = false;
            this.textBoxWarningsCIRfile.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.textBoxWarningsCIRfile.Lines = new string[0];
            this.textBoxWarningsCIRfile.Location = new System.Drawing.Point(89, 36);
            this.textBoxWarningsCIRfile.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxWarningsCIRfile.MaxLength = 32767;
            this.textBoxWarningsCIRfile.Name = "textBoxWarningsCIRfile";
            this.textBoxWarningsCIRfile.PasswordChar = '\0';
            this.textBoxWarningsCIRfile.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.textBoxWarningsCIRfile.SelectedText = "";
            this.textBoxWarningsCIRfile.SelectionLength = 0;
            this.textBoxWarningsCIRfile.SelectionStart = 0;
            this.textBoxWarningsCIRfile.ShortcutsEnabled = true;
            this.textBoxWarningsCIRfile.Size = new System.Drawing.Size(392, 28);
            this.textBoxWarningsCIRfile.TabIndex = 34;
            this.textBoxWarningsCIRfile.UseSelectable = true;
            this.textBoxWarningsCIRfile.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.textBoxWarningsCIRfile.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // burronWarningsChoose
            // 
            this.burronWarningsChoose.Location = new System.Drawing.Point(489, 36);
            this.burronWarningsChoose.Margin = new System.Windows.Forms.Padding(4);
            this.burronWarningsChoose.Name = "burronWarningsChoose";
            this.burronWarningsChoose.Size = new System.Drawing.Size(92, 28);
            this.burronWarningsChoose.TabIndex = 36;
            this.burronWarningsChoose.Text = "Choose";
            this.burronWarningsChoose.UseSelectable = true;
            this.burronWarningsChoose.Click += new System.EventHandler(this.burronWarningsChoose_Click);
            // 
            // metroLabel32
            // 
            this.metroLabel32.AutoSize = true;
            this.metroLabel32.Location = new System.Drawing.Point(1, 44);
            this.metroLabel32.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.metroLabel32.Name = "metroLabel32";
            this.metroLabel32.Size = new System.Drawing.Size(90, 20);
            this.metroLabel32.TabIndex = 35;
            this.metroLabel32.Text = "Warnings CIR";
            // 
            // Supplies
            // 
            this.Supplies.Controls.Add(this.metroButton6);
            this.Supplies.Controls.Add(this.metroLabel29);
            this.Supplies.Controls.Add(this.metroButton7);
            this.Supplies.Controls.Add(this.textBoxSuppliesCIRfile);
            this.Supplies.Controls.Add(this.buttonSuppliesChoose);
            this.Supplies.Controls.Add(this.metroLabel30);
            this.Supplies.Location = new System.Drawing.Point(6, 339);
            this.Supplies.Name = "Supplies";
            this.Supplies.Size = new System.Drawing.Size(594, 153);
            this.Supplies.TabIndex = 41;
            this.Supplies.TabStop = false;
            this.Supplies.Text = "Supplies";
            // 
            // metroButton6
            // 
            this.metroButton6.Location = new System.Drawing.Point(468, 101);
            this.metroButton6.Margin = new System.Windows.Forms.Padding(4);
            this.metroButton6.Name = "metroButton6";
            this.metroButton6.Size = new System.Drawing.Size(113, 38);
            this.metroButton6.TabIndex = 39;
            this.metroButton6.Text = "Generate CIR";
            this.metroButton6.UseSelectable = true;
            this.metroButton6.Visible = false;
            // 
            // metroLabel29
            // 
            this.metroLabel29.AutoSize = true;
            this.metroLabel29.Location = new System.Drawing.Point(353, 77);
            this.metroLabel29.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.metroLabel29.Name = "metroLabel29";
            this.metroLabel29.Size = new System.Drawing.Size(228, 20);
            this.metroLabel29.TabIndex = 38;
            this.metroLabel29.Text = "Create new Supplies CIR from Excel";
            this.metroLabel29.Visible = false;
            // 
            // metroButton7
            // 
            this.metroButton7.Location = new System.Drawing.Point(321, 101);
            this.metroButton7.Margin = new System.Windows.Forms.Padding(4);
            this.metroButton7.Name = "metroButton7";
            this.metroButton7.Size = new System.Drawing.Size(139, 38);
            this.metroButton7.TabIndex = 37;
            this.metroButton7.Text = "Edit Excel Template";
            this.metroButton7.UseSelectable = true;
            this.metroButton7.Visible = false;
            // 
            // textBoxSuppliesCIRfile
            // 
            this.textBoxSuppliesCIRfile.CustomButton.Image = null;
            this.textBoxSuppliesCIRfile.CustomButton.Location = new System.Drawing.Point(366, 2);
            this.textBoxSuppliesCIRfile.CustomButton.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxSuppliesCIRfile.CustomButton.Name = "";
            this.textBoxSuppliesCIRfile.CustomButton.Size = new System.Drawing.Size(23, 23);
            this.textBoxSuppliesCIRfile.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.textBoxSuppliesCIRfile.CustomButton.TabIndex = 1;
            this.textBoxSuppliesCIRfile.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.textBoxSuppliesCIRfile.CustomButton.UseSelectable = true;
            this.textBoxSuppliesCIRfile.CustomButton.Visible = false;
            this.textBoxSuppliesCIRfile.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.textBoxSuppliesCIRfile.Lines = new string[0];
            this.textBoxSuppliesCIRfile.Location = new System.Drawing.Point(89, 36);
            this.textBoxSuppliesCIRfile.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxSuppliesCIRfile.MaxLength = 32767;
            this.textBoxSuppliesCIRfile.Name = "textBoxSuppliesCIRfile";
            this.textBoxSuppliesCIRfile.PasswordChar = '\0';
            this.textBoxSuppliesCIRfile.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.textBoxSuppliesCIRfile.SelectedText = "";
            this.textBoxSuppliesCIRfile.SelectionLength = 0;
            this.textBoxSuppliesCIRfile.SelectionStart = 0;
            this.textBoxSuppliesCIRfile.ShortcutsEnabled = true;
            this.textBoxSuppliesCIRfile.Size = new System.Drawing.Size(392, 28);
            this.textBoxSuppliesCIRfile.TabIndex = 34;
            this.textBoxSuppliesCIRfile.UseSelectable = true;
            this.textBoxSuppliesCIRfile.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.textBoxSuppliesCIRfile.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // buttonSuppliesChoose
            // 
            this.buttonSuppliesChoose.Location = new System.Drawing.Point(489, 36);
            this.buttonSuppliesChoose.Margin = new System.Windows.Forms.Padding(4);
            this.buttonSuppliesChoose.Name = "buttonSuppliesChoose";
            this.buttonSuppliesChoose.Size = new System.Drawing.Size(92, 28);
            this.buttonSuppliesChoose.TabIndex = 36;
            this.buttonSuppliesChoose.Text = "Choose";
            this.buttonSuppliesChoose.UseSelectable = true;
            this.buttonSuppliesChoose.Click += new System.EventHandler(this.buttonSuppliesChoose_Click);
            // 
            // metroLabel30
            // 
            this.metroLabel30.AutoSize = true;
            this.metroLabel30.Location = new System.Drawing.Point(1, 44);
            this.metroLabel30.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.metroLabel30.Name = "metroLabel30";
            this.metroLabel30.Size = new System.Drawing.Size(84, 20);
            this.metroLabel30.TabIndex = 35;
            this.metroLabel30.Text = "Supplies CIR";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.metroButton3);
            this.groupBox7.Controls.Add(this.metroLabel27);
            this.groupBox7.Controls.Add(this.metroButton4);
            this.groupBox7.Controls.Add(this.textBoxSparesCIRfile);
            this.groupBox7.Controls.Add(this.ButtonSparesChoose);
            this.groupBox7.Controls.Add(this.metroLabel28);
            this.groupBox7.Location = new System.Drawing.Point(6, 180);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(594, 153);
            this.groupBox7.TabIndex = 40;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Spares";
            // 
            // metroButton3
            // 
            this.metroButton3.Location = new System.Drawing.Point(468, 101);
            this.metroButton3.Margin = new System.Windows.Forms.Padding(4);
            this.metroButton3.Name = "metroButton3";
            this.metroButton3.Size = new System.Drawing.Size(113, 38);
            this.metroButton3.TabIndex = 39;
            this.metroButton3.Text = "Generate CIR";
            this.metroButton3.UseSelectable = true;
            this.metroButton3.Visible = false;
            // 
            // metroLabel27
            // 
            this.metroLabel27.AutoSize = true;
            this.metroLabel27.Location = new System.Drawing.Point(363, 77);
            this.metroLabel27.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.metroLabel27.Name = "metroLabel27";
            this.metroLabel27.Size = new System.Drawing.Size(218, 20);
            this.metroLabel27.TabIndex = 38;
            this.metroLabel27.Text = "Create new Spares CIR from Excel";
            this.metroLabel27.Visible = false;
            // 
            // metroButton4
            // 
            this.metroButton4.Location = new System.Drawing.Point(321, 101);
            this.metroButton4.Margin = new System.Windows.Forms.Padding(4);
            this.metroButton4.Name = "metroButton4";
            this.metroButton4.Size = new System.Drawing.Size(139, 38);
            this.metroButton4.TabIndex = 37;
            this.metroButton4.Text = "Edit Excel Template";
            this.metroButton4.UseSelectable = true;
            this.metroButton4.Visible = false;
            // 
            // textBoxSparesCIRfile
            // 
            this.textBoxSparesCIRfile.CustomButton.Image = null;
            this.textBoxSparesCIRfile.CustomButton.Location = new System.Drawing.Point(366, 2);
            this.textBoxSparesCIRfile.CustomButton.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxSparesCIRfile.CustomButton.Name = "";
            this.textBoxSparesCIRfile.CustomButton.Size = new System.Drawing.Size(23, 23);
            this.textBoxSparesCIRfile.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.textBoxSparesCIRfile.CustomButton.TabIndex = 1;
            this.textBoxSparesCIRfile.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.textBoxSparesCIRfile.CustomButton.UseSelectable = true;
            this.textBoxSparesCIRfile.CustomButton.Visible = false;
            this.textBoxSparesCIRfile.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.textBoxSparesCIRfile.Lines = new string[0];
            this.textBoxSparesCIRfile.Location = new System.Drawing.Point(89, 36);
            this.textBoxSparesCIRfile.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxSparesCIRfile.MaxLength = 32767;
            this.textBoxSparesCIRfile.Name = "textBoxSparesCIRfile";
            this.textBoxSparesCIRfile.PasswordChar = '\0';
            this.textBoxSparesCIRfile.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.textBoxSparesCIRfile.SelectedText = "";
            this.textBoxSparesCIRfile.SelectionLength = 0;
            this.textBoxSparesCIRfile.SelectionStart = 0;
            this.textBoxSparesCIRfile.ShortcutsEnabled = true;
            this.textBoxSparesCIRfile.Size = new System.Drawing.Size(392, 28);
            this.textBoxSparesCIRfile.TabIndex = 34;
            this.textBoxSparesCIRfile.UseSelectable = true;
            this.textBoxSparesCIRfile.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.textBoxSparesCIRfile.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // ButtonSparesChoose
            // 
            this.ButtonSparesChoose.Location = new System.Drawing.Point(489, 36);
            this.ButtonSparesChoose.Margin = new System.Windows.Forms.Padding(4);
            this.ButtonSparesChoose.Name = "ButtonSparesChoose";
            this.ButtonSparesChoose.Size = new System.Drawing.Size(92, 28);
            this.ButtonSparesChoose.TabIndex = 36;
            this.ButtonSparesChoose.Text = "Choose";
            this.ButtonSparesChoose.UseSelectable = true;
            this.ButtonSparesChoose.Click += new System.EventHandler(this.ButtonSparesChoose_Click);
            // 
            // metroLabel28
            // 
            this.metroLabel28.AutoSize = true;
            this.metroLabel28.Location = new System.Drawing.Point(13, 44);
            this.metroLabel28.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.metroLabel28.Name = "metroLabel28";
            this.metroLabel28.Size = new System.Drawing.Size(74, 20);
            this.metroLabel28.TabIndex = 35;
            this.metroLabel28.Text = "Spares CIR";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.metroButton2);
            this.groupBox6.Controls.Add(this.metroLabel26);
            this.groupBox6.Controls.Add(this.metroButton1);
            this.groupBox6.Controls.Add(this.textBoxToolsCIRfile);
            this.groupBox6.Controls.Add(this.buttonChooseToolCIR);
            this.groupBox6.Controls.Add(this.metroLabel25);
            this.groupBox6.Location = new System.Drawing.Point(6, 21);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(594, 153);
            this.groupBox6.TabIndex = 37;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Tools";
            // 
            // metroButton2
            // 
            this.metroButton2.Location = new System.Drawing.Point(468, 101);
            this.metroButton2.Margin = new System.Windows.Forms.Padding(4);
            this.metroButton2.Name = "metroButton2";
            this.metroButton2.Size = new System.Drawing.Size(113, 38);
            this.metroButton2.TabIndex = 39;
            this.metroButton2.Text = "Generate CIR";
            this.metroButton2.UseSelectable = true;
            this.metroButton2.Visible = false;
            // 
            // metroLabel26
            // 
            this.metroLabel26.AutoSize = true;
            this.metroLabel26.Location = new System.Drawing.Point(379, 77);
            this.metroLabel26.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.metroLabel26.Name = "metroLabel26";
            this.metroLabel26.Size = new System.Drawing.Size(202, 20);
            this.metroLabel26.TabIndex = 38;
            this.metroLabel26.Text = "Create new Tool CIR from Excel";
            this.metroLabel26.Visible = false;
            // 
            // metroButton1
            // 
            this.metroButton1.Location = new System.Drawing.Point(321, 101);
            this.metroButton1.Margin = new System.Windows.Forms.Padding(4);
            this.metroButton1.Name = "metroButton1";
            this.metroButton1.Size = new System.Drawing.Size(139, 38);
            this.metroButton1.TabIndex = 37;
            this.metroButton1.Text = "Edit Excel Template";
            this.metroButton1.UseSelectable = true;
            this.metroButton1.Visible = false;
            // 
            // textBoxToolsCIRfile
            // 
            this.textBoxToolsCIRfile.CustomButton.Image = null;
            this.textBoxToolsCIRfile.CustomButton.Location = new System.Drawing.Point(366, 2);
            this.textBoxToolsCIRfile.CustomButton.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxToolsCIRfile.CustomButton.Name = "";
            this.textBoxToolsCIRfile.CustomButton.Size = new System.Drawing.Size(23, 23);
            this.textBoxToolsCIRfile.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.textBoxToolsCIRfile.CustomButton.TabIndex = 1;
            this.textBoxToolsCIRfile.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.textBoxToolsCIRfile.CustomButton.UseSelectable = true;
            this.textBoxToolsCIRfile.CustomButton.Visible = false;
            this.textBoxToolsCIRfile.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.textBoxToolsCIRfile.Lines = new string[0];
            this.textBoxToolsCIRfile.Location = new System.Drawing.Point(89, 36);
            this.textBoxToolsCIRfile.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxToolsCIRfile.MaxLength = 32767;
            this.textBoxToolsCIRfile.Name = "textBoxToolsCIRfile";
            this.textBoxToolsCIRfile.PasswordChar = '\0';
            this.textBoxToolsCIRfile.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.textBoxToolsCIRfile.SelectedText = "";
            this.textBoxToolsCIRfile.SelectionLength = 0;
            this.textBoxToolsCIRfile.SelectionStart = 0;
            this.textBoxToolsCIRfile.ShortcutsEnabled = true;
            this.textBoxToolsCIRfile.Size = new System.Drawing.Size(392, 28);
            this.textBoxToolsCIRfile.TabIndex = 34;
            this.textBoxToolsCIRfile.UseSelectable = true;
            this.textBoxToolsCIRfile.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.textBoxToolsCIRfile.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // buttonChooseToolCIR
            // 
            this.buttonChooseToolCIR.Location = new System.Drawing.Point(489, 36);
            this.buttonChooseToolCIR.Margin = new System.Windows.Forms.Padding(4);
            this.buttonChooseToolCIR.Name = "buttonChooseToolCIR";
            this.buttonChooseToolCIR.Size = new System.Drawing.Size(92, 28);
            this.buttonChooseToolCIR.TabIndex = 36;
            this.buttonChooseToolCIR.Text = "Choose";
            this.buttonChooseToolCIR.UseSelectable = true;
            this.buttonChooseToolCIR.Click += new System.EventHandler(this.buttonChooseToolCIR_Click);
            // 
            // metroLabel25
            // 
            this.metroLabel25.AutoSize = true;
            this.metroLabel25.Location = new System.Drawing.Point(13, 44);
            this.metroLabel25.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.metroLabel25.Name = "metroLabel25";
            this.metroLabel25.Size = new System.Drawing.Size(64, 20);
            this.metroLabel25.TabIndex = 35;
            this.metroLabel25.Text = "Tools CIR";
            // 
            // SettingsForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(672, 962);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.buttonSolrazoConnection);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonOK);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "SettingsForm";
            this.Padding = new System.Windows.Forms.Padding(27, 74, 27, 25);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Settings";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.Supplies.ResumeLayout(false);
            this.Supplies.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
