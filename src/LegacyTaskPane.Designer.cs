namespace S1000Dconverter
{
    partial class LegacyTaskPane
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LegacyTaskPane));
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.checkBoxBREX = new System.Windows.Forms.CheckBox();
            this.checkBoxParse = new System.Windows.Forms.CheckBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.checkBoxAutoConvertStylesToIgnore = new System.Windows.Forms.CheckBox();
            this.checkBoxAutoConvertBulletLists = new System.Windows.Forms.CheckBox();
            this.checkBoxAutoConvertNumberedLists = new System.Windows.Forms.CheckBox();
            this.checkBoxAutoConvertBoldItalic = new System.Windows.Forms.CheckBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.checkBoxIgnoreGraphicValError = new System.Windows.Forms.CheckBox();
            this.checkBoxGraphicRefsToCGM = new System.Windows.Forms.CheckBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.checkBoxOverWritePreviousBuilds = new System.Windows.Forms.CheckBox();
            this.buttonPreProcess = new System.Windows.Forms.Button();
            this.buttonGo = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonStyleMapping = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.buttonUpdate = new System.Windows.Forms.Button();
            this.checkBoxHightlight = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox2.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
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
            this.listBox1.Size = new System.Drawing.Size(212, 224);
            this.listBox1.TabIndex = 3;
            this.listBox1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listBox1_MouseClick);
            this.listBox1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listBox1_MouseDoubleClick);
            this.listBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listBox1_MouseDown);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.groupBox8);
            this.groupBox2.Controls.Add(this.groupBox7);
            this.groupBox2.Controls.Add(this.groupBox6);
            this.groupBox2.Controls.Add(this.groupBox5);
            this.groupBox2.Controls.Add(this.buttonPreProcess);
            this.groupBox2.Controls.Add(this.buttonGo);
            this.groupBox2.Location = new System.Drawing.Point(7, 370);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox2.Size = new System.Drawing.Size(229, 460);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Validate and Build";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.checkBoxBREX);
            this.groupBox8.Controls.Add(this.checkBoxParse);
            this.groupBox8.Location = new System.Drawing.Point(8, 307);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(200, 56);
            this.groupBox8.TabIndex = 21;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Validation";
            // 
            // checkBoxBREX
            // 
            this.checkBoxBREX.AutoSize = true;
            this.checkBoxBREX.Location = new System.Drawing.Point(122, 30);
            this.checkBoxBREX.Name = "checkBoxBREX";
            this.checkBoxBREX.Size = new System.Drawing.Size(65, 20);
            this.checkBoxBREX.TabIndex = 21;
            this.checkBoxBREX.Text = "BREX";
            this.checkBoxBREX.UseVisualStyleBackColor = true;
            // 
            // checkBoxParse
            // 
            this.checkBoxParse.AutoSize = true;
            this.checkBoxParse.Location = new System.Drawing.Point(7, 30);
            this.checkBoxParse.Name = "checkBoxParse";
            this.checkBoxParse.Size = new System.Drawing.Size(96, 20);
            this.checkBoxParse.TabIndex = 20;
            this.checkBoxParse.Text = "Parse DMs";
            this.checkBoxParse.UseVisualStyleBackColor = true;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.checkBoxAutoConvertStylesToIgnore);
            this.groupBox7.Controls.Add(this.checkBoxAutoConvertBulletLists);
            this.groupBox7.Controls.Add(this.checkBoxAutoConvertNumberedLists);
            this.groupBox7.Controls.Add(this.checkBoxAutoConvertBoldItalic);
            this.groupBox7.Location = new System.Drawing.Point(8, 152);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(200, 137);
            this.groupBox7.TabIndex = 19;
            this.groupBox7.TabStop = false;
            // 
            // checkBoxAutoConvertStylesToIgnore
            // 
            this.checkBoxAutoConvertStylesToIgnore.AutoSize = true;
            this.checkBoxAutoConvertStylesToIgnore.Location = new System.Drawing.Point(7, 22);
            this.checkBoxAutoConvertStylesToIgnore.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxAutoConvertStylesToIgnore.Name = "checkBoxAutoConvertStylesToIgnore";
            this.checkBoxAutoConvertStylesToIgnore.Size = new System.Drawing.Size(170, 20);
            this.checkBoxAutoConvertStylesToIgnore.TabIndex = 17;
            this.checkBoxAutoConvertStylesToIgnore.Text = "Convert Styles to Ignore";
            this.toolTip1.SetToolTip(this.checkBoxAutoConvertStylesToIgnore, "Check this box to automatically convert ALL non-S1000D styles to S1000D Ignore");
            this.checkBoxAutoConvertStylesToIgnore.UseVisualStyleBackColor = true;
            // 
            // checkBoxAutoConvertBulletLists
            // 
            this.checkBoxAutoConvertBulletLists.AutoSize = true;
            this.checkBoxAutoConvertBulletLists.Location = new System.Drawing.Point(7, 51);
            this.checkBoxAutoConvertBulletLists.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxAutoConvertBulletLists.Name = "checkBoxAutoConvertBulletLists";
            this.checkBoxAutoConvertBulletLists.Size = new System.Drawing.Size(141, 20);
            this.checkBoxAutoConvertBulletLists.TabIndex = 12;
            this.checkBoxAutoConvertBulletLists.Text = "Convert Bullet Lists";
            this.toolTip1.SetToolTip(this.checkBoxAutoConvertBulletLists, "Check this box to automatically convert bulleted lists to S1000D Random Lists");
            this.checkBoxAutoConvertBulletLists.UseVisualStyleBackColor = true;
            // 
            // checkBoxAutoConvertNumberedLists
            // 
            this.checkBoxAutoConvertNumberedLists.AutoSize = true;
            this.checkBoxAutoConvertNumberedLists.Location = new System.Drawing.Point(7, 79);
            this.checkBoxAutoConvertNumberedLists.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxAutoConvertNumberedLists.Name = "checkBoxAutoConvertNumberedLists";
            this.checkBoxAutoConvertNumberedLists.Size = new System.Drawing.Size(171, 20);
            this.checkBoxAutoConvertNumberedLists.TabIndex = 15;
            this.checkBoxAutoConvertNumberedLists.Text = "Convert Numbered Text";
            this.toolTip1.SetToolTip(this.checkBoxAutoConvertNumberedLists, resources.GetString("checkBoxAutoConvertNumberedLists.ToolTip"));
            this.checkBoxAutoConvertNumberedLists.UseVisualStyleBackColor = true;
            // 
            // checkBoxAutoConvertBoldItalic
            // 
            this.checkBoxAutoConvertBoldItalic.AutoSize = true;
            this.checkBoxAutoConvertBoldItalic.Location = new System.Drawing.Point(7, 107);
            this.checkBoxAutoConvertBoldItalic.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxAutoConvertBoldItalic.Name = "checkBoxAutoConvertBoldItalic";
            this.checkBoxAutoConvertBoldItalic.Size = new System.Drawing.Size(137, 20);
            this.checkBoxAutoConvertBoldItalic.TabIndex = 16;
            this.checkBoxAutoConvertBoldItalic.Text = "Convert Bold/Italic";
            this.toolTip1.SetToolTip(this.checkBoxAutoConvertBoldItalic, resources.GetString("checkBoxAutoConvertBoldItalic.ToolTip"));
            this.checkBoxAutoConvertBoldItalic.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.checkBoxIgnoreGraphicValError);
            this.groupBox6.Controls.Add(this.checkBoxGraphicRefsToCGM);
            this.groupBox6.Location = new System.Drawing.Point(7, 71);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(200, 75);
            this.groupBox6.TabIndex = 0;
            this.groupBox6.TabStop = false;
            // 
            // checkBoxIgnoreGraphicValError
            // 
            this.checkBoxIgnoreGraphicValError.AutoSize = true;
            this.checkBoxIgnoreGraphicValError.Location = new System.Drawing.Point(7, 18);
            this.checkBoxIgnoreGraphicValError.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxIgnoreGraphicValError.Name = "checkBoxIgnoreGraphicValError";
            this.checkBoxIgnoreGraphicValError.Size = new System.Drawing.Size(175, 20);
            this.checkBoxIgnoreGraphicValError.TabIndex = 11;
            this.checkBoxIgnoreGraphicValError.Text = "Ignore Graphic Val. Error";
            this.toolTip1.SetToolTip(this.checkBoxIgnoreGraphicValError, resources.GetString("checkBoxIgnoreGraphicValError.ToolTip"));
            this.checkBoxIgnoreGraphicValError.UseVisualStyleBackColor = true;
            // 
            // checkBoxGraphicRefsToCGM
            // 
            this.checkBoxGraphicRefsToCGM.AutoSize = true;
            this.checkBoxGraphicRefsToCGM.Location = new System.Drawing.Point(7, 47);
            this.checkBoxGraphicRefsToCGM.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxGraphicRefsToCGM.Name = "checkBoxGraphicRefsToCGM";
            this.checkBoxGraphicRefsToCGM.Size = new System.Drawing.Size(187, 20);
            this.checkBoxGraphicRefsToCGM.TabIndex = 14;
            this.checkBoxGraphicRefsToCGM.Text = "Convert Fig Entites to CGM";
            this.toolTip1.SetToolTip(this.checkBoxGraphicRefsToCGM, resources.GetString("checkBoxGraphicRefsToCGM.ToolTip"));
            this.checkBoxGraphicRefsToCGM.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.checkBoxOverWritePreviousBuilds);
            this.groupBox5.Location = new System.Drawing.Point(7, 22);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(201, 43);
            this.groupBox5.TabIndex = 18;
            this.groupBox5.TabStop = false;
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
            // buttonPreProcess
            // 
            this.buttonPreProcess.Location = new System.Drawing.Point(15, 419);
            this.buttonPreProcess.Margin = new System.Windows.Forms.Padding(4);
            this.buttonPreProcess.Name = "buttonPreProcess";
            this.buttonPreProcess.Size = new System.Drawing.Size(193, 33);
            this.buttonPreProcess.TabIndex = 13;
            this.buttonPreProcess.Text = "Pre-process Document";
            this.toolTip1.SetToolTip(this.buttonPreProcess, resources.GetString("buttonPreProcess.ToolTip"));
            this.buttonPreProcess.UseVisualStyleBackColor = true;
            this.buttonPreProcess.Click += new System.EventHandler(this.buttonPreProcess_Click);
            // 
            // buttonGo
            // 
            this.buttonGo.Location = new System.Drawing.Point(7, 370);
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
            this.groupBox1.Location = new System.Drawing.Point(12, 4);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1.Size = new System.Drawing.Size(229, 256);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Markup";
            // 
            // buttonStyleMapping
            // 
            this.buttonStyleMapping.Location = new System.Drawing.Point(21, 23);
            this.buttonStyleMapping.Margin = new System.Windows.Forms.Padding(4);
            this.buttonStyleMapping.Name = "buttonStyleMapping";
            this.buttonStyleMapping.Size = new System.Drawing.Size(193, 31);
            this.buttonStyleMapping.TabIndex = 1;
            this.buttonStyleMapping.Text = "Open Mapper";
            this.toolTip1.SetToolTip(this.buttonStyleMapping, "Pre-Process the document to automatically apply styles which\r\nhave been mapped, and optionally, any lists if the Auto-Convert Lists \r\ncheckbox is checked.");
            this.buttonStyleMapping.UseVisualStyleBackColor = true;
            this.buttonStyleMapping.Click += new System.EventHandler(this.buttonStyleMapping_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.buttonStyleMapping);
            this.groupBox3.Location = new System.Drawing.Point(6, 848);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox3.Size = new System.Drawing.Size(229, 73);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Style Mapping";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.buttonUpdate);
            this.groupBox4.Controls.Add(this.checkBoxHightlight);
            this.groupBox4.Location = new System.Drawing.Point(14, 268);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox4.Size = new System.Drawing.Size(221, 94);
            this.groupBox4.TabIndex = 13;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Non-S1000D Styles";
            // 
            // buttonUpdate
            // 
            this.buttonUpdate.Location = new System.Drawing.Point(21, 52);
            this.buttonUpdate.Margin = new System.Windows.Forms.Padding(4);
            this.buttonUpdate.Name = "buttonUpdate";
            this.buttonUpdate.Size = new System.Drawing.Size(172, 31);
            this.buttonUpdate.TabIndex = 2;
            this.buttonUpdate.Text = "Refresh Document";
            this.buttonUpdate.UseVisualStyleBackColor = true;
            this.buttonUpdate.Click += new System.EventHandler(this.buttonUpdate_Click);
            // 
            // checkBoxHightlight
            // 
            this.checkBoxHightlight.Location = new System.Drawing.Point(21, 23);
            this.checkBoxHightlight.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxHightlight.Name = "checkBoxHightlight";
            this.checkBoxHightlight.Size = new System.Drawing.Size(107, 21);
            this.checkBoxHightlight.TabIndex = 14;
            this.checkBoxHightlight.Text = "Identify";
            this.toolTip1.SetToolTip(this.checkBoxHightlight, "Check this box and click Refresh Document to highlight and identify text \r\nwhich has not been Styled with an S1000D Style.");
            this.checkBoxHightlight.UseVisualStyleBackColor = true;
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 5000;
            this.toolTip1.InitialDelay = 1000;
            this.toolTip1.ReshowDelay = 100;
            // 
            // LegacyTaskPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "LegacyTaskPane";
            this.Size = new System.Drawing.Size(245, 925);
            this.groupBox2.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button buttonGo;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox checkBoxOverWritePreviousBuilds;
        private System.Windows.Forms.CheckBox checkBoxIgnoreGraphicValError;
        private System.Windows.Forms.CheckBox checkBoxAutoConvertBulletLists;
        private System.Windows.Forms.Button buttonStyleMapping;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button buttonUpdate;
        private System.Windows.Forms.CheckBox checkBoxHightlight;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button buttonPreProcess;
        private System.Windows.Forms.CheckBox checkBoxGraphicRefsToCGM;
        private System.Windows.Forms.CheckBox checkBoxAutoConvertNumberedLists;
        private System.Windows.Forms.CheckBox checkBoxAutoConvertBoldItalic;
        private System.Windows.Forms.CheckBox checkBoxAutoConvertStylesToIgnore;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.CheckBox checkBoxBREX;
        private System.Windows.Forms.CheckBox checkBoxParse;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.GroupBox groupBox5;
    }
}
