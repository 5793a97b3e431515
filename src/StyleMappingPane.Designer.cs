namespace S1000Dconverter
{
    partial class StyleMappingPane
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
            this.buttonSetExisting = new System.Windows.Forms.Button();
            this.buttonSetNew = new System.Windows.Forms.Button();
            this.buttonSetStyle = new System.Windows.Forms.Button();
            this.textBoxExistingStyle = new System.Windows.Forms.TextBox();
            this.textBoxNewStyle = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.listViewMappedStyles = new System.Windows.Forms.ListView();
            this.label3 = new System.Windows.Forms.Label();
            this.buttonConvertStyles = new System.Windows.Forms.Button();
            this.textBoxFolderPath = new System.Windows.Forms.TextBox();
            this.buttonBrowse = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonSetExisting
            // 
            this.buttonSetExisting.Location = new System.Drawing.Point(68, 57);
            this.buttonSetExisting.Name = "buttonSetExisting";
            this.buttonSetExisting.Size = new System.Drawing.Size(75, 23);
            this.buttonSetExisting.TabIndex = 0;
            this.buttonSetExisting.Text = "Set";
            this.buttonSetExisting.UseVisualStyleBackColor = true;
            this.buttonSetExisting.Click += new System.EventHandler(this.buttonSetExisting_Click);
            // 
            // buttonSetNew
            // 
            this.buttonSetNew.Location = new System.Drawing.Point(68, 140);
            this.buttonSetNew.Name = "buttonSetNew";
            this.buttonSetNew.Size = new System.Drawing.Size(75, 23);
            this.buttonSetNew.TabIndex = 1;
            this.buttonSetNew.Text = "Set";
            this.buttonSetNew.UseVisualStyleBackColor = true;
            this.buttonSetNew.Click += new System.EventHandler(this.buttonSetNew_Click);
            // 
            // buttonSetStyle
            // 
            this.buttonSetStyle.Location = new System.Drawing.Point(16, 193);
            this.buttonSetStyle.Name = "buttonSetStyle";
            this.buttonSetStyle.Size = new System.Drawing.Size(165, 32);
            this.buttonSetStyle.TabIndex = 2;
            this.buttonSetStyle.Text = "Save Style Pair";
            this.buttonSetStyle.UseVisualStyleBackColor = true;
            this.buttonSetStyle.Click += new System.EventHandler(this.buttonSetStyle_Click);
            // 
            // textBoxExistingStyle
            // 
            this.textBoxExistingStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxExistingStyle.Location = new System.Drawing.Point(16, 31);
            this.textBoxExistingStyle.Name = "textBoxExistingStyle";
            this.textBoxExistingStyle.Size = new System.Drawing.Size(165, 23);
            this.textBoxExistingStyle.TabIndex = 3;
            // 
            // textBoxNewStyle
            // 
            this.textBoxNewStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxNewStyle.Location = new System.Drawing.Point(16, 111);
            this.textBoxNewStyle.Name = "textBoxNewStyle";
            this.textBoxNewStyle.Size = new System.Drawing.Size(165, 23);
            this.textBoxNewStyle.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Existing Word Style";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 95);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(101, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "S1000D Word Style";
            // 
            // listViewMappedStyles
            // 
            this.listViewMappedStyles.GridLines = true;
            this.listViewMappedStyles.HideSelection = false;
            this.listViewMappedStyles.Location = new System.Drawing.Point(3, 275);
            this.listViewMappedStyles.Name = "listViewMappedStyles";
            this.listViewMappedStyles.Size = new System.Drawing.Size(193, 361);
            this.listViewMappedStyles.TabIndex = 7;
            this.listViewMappedStyles.UseCompatibleStateImageBehavior = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(71, 250);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Mapped Pairs";
            // 
            // buttonConvertStyles
            // 
            this.buttonConvertStyles.Location = new System.Drawing.Point(3, 719);
            this.buttonConvertStyles.Name = "buttonConvertStyles";
            this.buttonConvertStyles.Size = new System.Drawing.Size(192, 23);
            this.buttonConvertStyles.TabIndex = 9;
            this.buttonConvertStyles.Text = "Batch Convert Styles";
            this.buttonConvertStyles.UseVisualStyleBackColor = true;
            this.buttonConvertStyles.Click += new System.EventHandler(this.buttonConvertStyles_Click);
            // 
            // textBoxFolderPath
            // 
            this.textBoxFolderPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxFolderPath.Location = new System.Drawing.Point(3, 661);
            this.textBoxFolderPath.Name = "textBoxFolderPath";
            this.textBoxFolderPath.Size = new System.Drawing.Size(196, 21);
            this.textBoxFolderPath.TabIndex = 10;
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.Location = new System.Drawing.Point(133, 690);
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Size = new System.Drawing.Size(66, 23);
            this.buttonBrowse.TabIndex = 11;
            this.buttonBrowse.Text = "Browse";
            this.buttonBrowse.UseVisualStyleBackColor = true;
            this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 645);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 13);
            this.label4.TabIndex = 12;
            this.label4.Text = "Folder Path";
            // 
            // StyleMappingPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label4);
            this.Controls.Add(this.buttonBrowse);
            this.Controls.Add(this.textBoxFolderPath);
            this.Controls.Add(this.buttonConvertStyles);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.listViewMappedStyles);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxNewStyle);
            this.Controls.Add(this.textBoxExistingStyle);
            this.Controls.Add(this.buttonSetStyle);
            this.Controls.Add(this.buttonSetNew);
            this.Controls.Add(this.buttonSetExisting);
            this.Name = "StyleMappingPane";
            this.Size = new System.Drawing.Size(208, 766);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonSetExisting;
        private System.Windows.Forms.Button buttonSetNew;
        private System.Windows.Forms.Button buttonSetStyle;
        private System.Windows.Forms.TextBox textBoxExistingStyle;
        private System.Windows.Forms.TextBox textBoxNewStyle;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ListView listViewMappedStyles;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button buttonConvertStyles;
        private System.Windows.Forms.TextBox textBoxFolderPath;
        private System.Windows.Forms.Button buttonBrowse;
        private System.Windows.Forms.Label label4;
    }
}
