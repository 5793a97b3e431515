namespace S1000Dconverter
{
    partial class Ribbon1 : Microsoft.Office.Tools.Ribbon.RibbonBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Ribbon1()
            : base(Globals.Factory.GetRibbonFactory())
        {
            InitializeComponent();
        }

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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Ribbon1));
            this.tab1 = this.Factory.CreateRibbonTab();
            this.group1 = this.Factory.CreateRibbonGroup();
            this.newDM = this.Factory.CreateRibbonButton();
            this.separator1 = this.Factory.CreateRibbonSeparator();
            this.legacyTagging = this.Factory.CreateRibbonButton();
            this.separator2 = this.Factory.CreateRibbonSeparator();
            this.buttonSettings = this.Factory.CreateRibbonButton();
            this.separator3 = this.Factory.CreateRibbonSeparator();
            this.buttonOpenDMRL = this.Factory.CreateRibbonButton();
            this.separator4 = this.Factory.CreateRibbonSeparator();
            this.buttonOpenOutputFolder = this.Factory.CreateRibbonButton();
            this.separator5 = this.Factory.CreateRibbonSeparator();
            this.buttonConnectToSolrazo = this.Factory.CreateRibbonButton();
            this.separator6 = this.Factory.CreateRibbonSeparator();
            this.buttonUserGuide = this.Factory.CreateRibbonButton();
            this.button1 = this.Factory.CreateRibbonButton();
            this.tab1.SuspendLayout();
            this.group1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tab1
            // 
            this.tab1.ControlId.ControlIdType = Microsoft.Office.Tools.Ribbon.RibbonControlIdType.Office;
            this.tab1.Groups.Add(this.group1);
            this.tab1.Label = "Solrazo S1000D";
            this.tab1.Name = "tab1";
            // 
            // group1
            // 
            this.group1.Items.Add(this.newDM);
            this.group1.Items.Add(this.separator1);
            this.group1.Items.Add(this.legacyTagging);
            this.group1.Items.Add(this.separator2);
            this.group1.Items.Add(this.buttonSettings);
            this.group1.Items.Add(this.separator3);
            this.group1.Items.Add(this.buttonOpenDMRL);
            this.group1.Items.Add(this.separator4);
            this.group1.Items.Add(this.buttonOpenOutputFolder);
            this.group1.Items.Add(this.separator5);
            this.group1.Items.Add(this.buttonConnectToSolrazo);
            this.group1.Items.Add(this.separator6);
            this.group1.Items.Add(this.buttonUserGuide);
            this.group1.Items.Add(this.button1);
            this.group1.Label = "Solrazo S1000D For Word (v6.2.3)";
            this.group1.Name = "group1";
            // 
            // newDM
            // 
            this.newDM.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.newDM.Image = ((System.Drawing.Image)(resources.GetObject("newDM.Image")));
            this.newDM.Label = " Create New S1000D DM";
            this.newDM.Name = "newDM";
            this.newDM.ShowImage = true;
            this.newDM.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.newDM_Click);
            // 
            // separator1
            // 
            this.separator1.Name = "separator1";
            // 
            // legacyTagging
            // 
            this.legacyTagging.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.legacyTagging.Image = ((System.Drawing.Image)(resources.GetObject("legacyTagging.Image")));
            this.legacyTagging.Label = "Convert Word to S1000D";
            this.legacyTagging.Name = "legacyTagging";
            this.legacyTagging.ShowImage = true;
            this.legacyTagging.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.legacyTagging_Click);
            // 
            // separator2
            // 
            this.separator2.Name = "separator2";
            // 
            // buttonSettings
            // 
            this.buttonSettings.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.buttonSettings.Image = ((System.Drawing.Image)(resources.GetObject("buttonSettings.Image")));
            this.buttonSettings.Label = "Settings and Config.";
            this.buttonSettings.Name = "buttonSettings";
            this.buttonSettings.ShowImage = true;
            this.buttonSettings.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.buttonSettings_Click);
            // 
            // separator3
            // 
            this.separator3.Name = "separator3";
            // 
            // buttonOpenDMRL
            // 
            this.buttonOpenDMRL.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.buttonOpenDMRL.Image = ((System.Drawing.Image)(resources.GetObject("buttonOpenDMRL.Image")));
            this.buttonOpenDMRL.Label = "Open DMRL in Excel";
            this.buttonOpenDMRL.Name = "buttonOpenDMRL";
            this.buttonOpenDMRL.ShowImage = true;
            this.buttonOpenDMRL.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.buttonOpenDMRL_Click);
            // 
            // separator4
            // 
            this.separator4.Name = "separator4";
            // 
            // buttonOpenOutputFolder
            // 
            this.buttonOpenOutputFolder.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.buttonOpenOutputFolder.Image = ((System.Drawing.Image)(resources.GetObject("buttonOpenOutputFolder.Image")));
            this.buttonOpenOutputFolder.Label = "Open Output Folder";
            this.buttonOpenOutputFolder.Name = "buttonOpenOutputFolder";
            this.buttonOpenOutputFolder.ShowImage = true;
            this.buttonOpenOutputFolder.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.buttonOpenOutputFolder_Click);
            // 
            // separator5
            // 
            this.separator5.Name = "separator5";
            // 
            // buttonConnectToSolrazo
            // 
            this.buttonConnectToSolrazo.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.buttonConnectToSolrazo.Image = ((System.Drawing.Image)(resources.GetObject("buttonConnectToSolrazo.Image")));
            this.buttonConnectToSolrazo.Label = "Connect to Solrazo S1000D Suite";
            this.buttonConnectToSolrazo.Name = "buttonConnectToSolrazo";
            this.buttonConnectToSolrazo.ShowImage = true;
            this.buttonConnectToSolrazo.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.buttonConnectToSolrazo_Click);
            // 
            // separator6
            // 
            this.separator6.Name = "separator6";
            // 
            // buttonUserGuide
            // 
            this.buttonUserGuide.Image = ((System.Drawing.Image)(resources.GetObject("buttonUserGuide.Image")));
            this.buttonUserGuide.Label = "View User Guide";
            this.buttonUserGuide.Name = "buttonUserGuide";
            this.buttonUserGuide.ShowImage = true;
            this.buttonUserGuide.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.buttonUserGuide_Click);
            // 
            // button1
            // 
            this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
            this.button1.Label = "Support";
            this.button1.Name = "button1";
            this.button1.ShowImage = true;
            this.button1.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button1_Click);
            // 
            // Ribbon1
            // 
            this.Name = "Ribbon1";
            this.RibbonType = "Microsoft.Word.Document";
            this.Tabs.Add(this.tab1);
            this.Load += new Microsoft.Office.Tools.Ribbon.RibbonUIEventHandler(this.Ribbon1_Load);
            this.tab1.ResumeLayout(false);
            this.tab1.PerformLayout();
            this.group1.ResumeLayout(false);
            this.group1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        internal Microsoft.Office.Tools.Ribbon.RibbonTab tab1;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup group1;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton newDM;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator1;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton legacyTagging;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator2;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton buttonSettings;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator3;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton buttonOpenDMRL;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator4;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton buttonOpenOutputFolder;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator5;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton buttonConnectToSolrazo;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator6;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton buttonUserGuide;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button1;
    }
}
