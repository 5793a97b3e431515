namespace S1000Dconverter
{
    partial class NewDMTaskPane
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


        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewDMTaskPane));
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.checkBoxBREX = new System.Windows.Forms.CheckBox();
            this.checkBoxParse = new System.Windows.Forms.CheckBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.checkBoxGraphicRefsToCGM = new System.Windows.Forms.CheckBox();
            this.checkBoxOverWritePreviousBuilds = new System.Windows.Forms.CheckBox();
            this.buttonGo = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox2.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listBox1
            // 
            this.listBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 20;
            this.listBox1.Location = new System.Drawing.Point(8, 23);
            this.listBox1.Margin = new System.Windows.Forms.Padding(4);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(212, 284);
            this.listBox1.TabIndex = 3;
            this.listBox1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listBox1_MouseClick);
            this.listBox1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listBox1_MouseDoubleClick);
            this.listBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listBox1_MouseDown);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.groupBox8);
            this.groupBox2.Controls.Add(this.groupBox5);
            this.groupBox2.Controls.Add(this.buttonGo);
            this.groupBox2.Location = new System.Drawing.Point(12, 378);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox2.Size = new System.Drawing.Size(229, 327);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Validate and Build";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.checkBoxBREX);
            this.groupBox8.Controls.Add(this.checkBoxParse);
            this.groupBox8.Location = new System.Drawing.Point(8, 136);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(210, 65);
            this.groupBox8.TabIndex = 21;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Schema Validation";
            // 
            // checkBoxBREX
            // 
            this.checkBoxBREX.AutoSize = true;
            this.checkBoxBREX.Location = new System.Drawing.Point(122, 32);
            this.checkBoxBREX.Name = "checkBoxBREX";
            this.checkBoxBREX.Size = new System.Drawing.Size(65, 20);
            this.checkBoxBREX.TabIndex = 21;
            this.checkBoxBREX.Text = "BREX";
            this.checkBoxBREX.UseVisualStyleBackColor = true;
            // 
            // checkBoxParse
            // 
            this.checkBoxParse.AutoSize = true;
            this.checkBoxParse.Checked = true;
            this.checkBoxParse.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxParse.Location = new System.Drawing.Point(6, 32);
            this.checkBoxParse.Name = "checkBoxParse";
            this.checkBoxParse.Size = new System.Drawing.Size(89, 20);
            this.checkBoxParse.TabIndex = 20;
            this.checkBoxParse.Text = "Parse DM";
            this.toolTip1.SetToolTip(this.checkBoxParse, "Check this box to run a schema validation check when the DM builds.");
            this.checkBoxParse.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.checkBoxGraphicRefsToCGM);
            this.groupBox5.Controls.Add(this.checkBoxOverWritePreviousBuilds);
            this.groupBox5.Location = new System.Drawing.Point(7, 31);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(211, 83);
            this.groupBox5.TabIndex = 18;
            this.groupBox5.TabStop = false;
            // 
            // checkBoxGraphicRefsToCGM
            // 
            this.checkBoxGraphicRefsToCGM.AutoSize = true;
            this.checkBoxGraphicRefsToCGM.Location = new System.Drawing.Point(7, 53);
            this.checkBoxGraphicRefsToCGM.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxGraphicRefsToCGM.Name = "checkBoxGraphicRefsToCGM";
            this.checkBoxGraphicRefsToCGM.Size = new System.Drawing.Size(190, 20);
            this.checkBoxGraphicRefsToCGM.TabIndex = 14;
            this.checkBoxGraphicRefsToCGM.Text = "Convert Fig. Entites to CGM";
            this.toolTip1.SetToolTip(this.checkBoxGraphicRefsToCGM, resources.GetString("checkBoxGraphicRefsToCGM.ToolTip"));
            this.checkBoxGraphicRefsToCGM.UseVisualStyleBackColor = true;
            // 
            // checkBoxOverWritePreviousBuilds
            // 
            this.checkBoxOverWritePreviousBuilds.AutoSize = true;
            this.checkBoxOverWritePreviousBuilds.Location = new System.Drawing.Point(7, 16);
            this.checkBoxOverWritePreviousBuilds.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxOverWritePreviousBuilds.Name = "checkBoxOverWritePreviousBuilds";
            this.checkBoxOverWritePreviousBuilds.Size = new System.Drawing.Size(181, 20);
            this.checkBoxOverWritePreviousBuilds.TabIndex = 9;
            this.checkBoxOverWritePreviousBuilds.Text = "Overwrite Previous Builds";
            this.toolTip1.SetToolTip(this.checkBoxOverWritePreviousBuilds, resources.GetString("checkBoxOverWritePreviousBuilds.ToolTip"));
            this.checkBoxOverWritePreviousBuilds.UseVisualStyleBackColor = true;
            // 
            // buttonGo
            // 
            this.buttonGo.Location = new System.Drawing.Point(5, 267);
            this.buttonGo.Margin = new System.Windows.Forms.Padding(4);
            this.buttonGo.Name = "buttonGo";
            this.buttonGo.Size = new System.Drawing.Size(213, 41);
            this.buttonGo.TabIndex = 0;
            this.buttonGo.Text = "Run";
            this.buttonGo.UseVisualStyleBackColor = true;
            this.buttonGo.Click += new System.EventHandler(this.buttonGo_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.listBox1);
            this.groupBox1.Location = new System.Drawing.Point(12, 20);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1.Size = new System.Drawing.Size(229, 331);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Markup";
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 5000;
            this.toolTip1.InitialDelay = 1000;
            this.toolTip1.ReshowDelay = 100;
            // 
            // NewDMTaskPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "NewDMTaskPane";
            this.Size = new System.Drawing.Size(245, 885);
            this.groupBox2.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button buttonGo;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox checkBoxOverWritePreviousBuilds;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.CheckBox checkBoxGraphicRefsToCGM;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.CheckBox checkBoxBREX;
        private System.Windows.Forms.CheckBox checkBoxParse;
        private System.Windows.Forms.GroupBox groupBox5;
    }
}
