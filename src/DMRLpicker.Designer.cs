namespace S1000Dconverter
{
    partial class DMRLpicker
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
            this.dataGridViewDMRL = new System.Windows.Forms.DataGridView();
            this.buttonSelect = new System.Windows.Forms.Button();
            this.radioButtonDescriptive = new System.Windows.Forms.RadioButton();
            this.radioButtonProcedural = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDMRL)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewDMRL
            // 
            this.dataGridViewDMRL.AllowUserToAddRows = false;
            this.dataGridViewDMRL.AllowUserToDeleteRows = false;
            this.dataGridViewDMRL.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDMRL.Dock = System.Windows.Forms.DockStyle.Top;
            this.dataGridViewDMRL.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewDMRL.Margin = new System.Windows.Forms.Padding(4);
            this.dataGridViewDMRL.MultiSelect = false;
            this.dataGridViewDMRL.Name = "dataGridViewDMRL";
            this.dataGridViewDMRL.ReadOnly = true;
            this.dataGridViewDMRL.RowHeadersWidth = 51;
            this.dataGridViewDMRL.ShowEditingIcon = false;
            this.dataGridViewDMRL.Size = new System.Drawing.Size(1235, 404);
            this.dataGridViewDMRL.TabIndex = 0;
            this.dataGridViewDMRL.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ItemDoubleClick);
            // 
            // buttonSelect
            // 
            this.buttonSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSelect.Location = new System.Drawing.Point(1119, 425);
            this.buttonSelect.Margin = new System.Windows.Forms.Padding(4);
            this.buttonSelect.Name = "buttonSelect";
            this.buttonSelect.Size = new System.Drawing.Size(100, 28);
            this.buttonSelect.TabIndex = 1;
            this.buttonSelect.Text = "Select";
            this.buttonSelect.UseVisualStyleBackColor = true;
            this.buttonSelect.Click += new System.EventHandler(this.buttonSelect_Click);
            // 
            // radioButtonDescriptive
            // 
            this.radioButtonDescriptive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.radioButtonDescriptive.AutoSize = true;
            this.radioButtonDescriptive.Location = new System.Drawing.Point(847, 429);
            this.radioButtonDescriptive.Margin = new System.Windows.Forms.Padding(4);
            this.radioButtonDescriptive.Name = "radioButtonDescriptive";
            this.radioButtonDescriptive.Size = new System.Drawing.Size(96, 20);
            this.radioButtonDescriptive.TabIndex = 2;
            this.radioButtonDescriptive.TabStop = true;
            this.radioButtonDescriptive.Text = "Descriptive";
            this.radioButtonDescriptive.UseVisualStyleBackColor = true;
            // 
            // radioButtonProcedural
            // 
            this.radioButtonProcedural.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.radioButtonProcedural.AutoSize = true;
            this.radioButtonProcedural.Location = new System.Drawing.Point(972, 429);
            this.radioButtonProcedural.Margin = new System.Windows.Forms.Padding(4);
            this.radioButtonProcedural.Name = "radioButtonProcedural";
            this.radioButtonProcedural.Size = new System.Drawing.Size(94, 20);
            this.radioButtonProcedural.TabIndex = 3;
            this.radioButtonProcedural.TabStop = true;
            this.radioButtonProcedural.Text = "Procedural";
            this.radioButtonProcedural.UseVisualStyleBackColor = true;
            // 
            // DMRLpicker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1235, 468);
            this.Controls.Add(this.radioButtonProcedural);
            this.Controls.Add(this.radioButtonDescriptive);
            this.Controls.Add(this.buttonSelect);
            this.Controls.Add(this.dataGridViewDMRL);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "DMRLpicker";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Choose Data Module";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDMRL)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dataGridViewDMRL;
        private System.Windows.Forms.Button buttonSelect;
        private System.Windows.Forms.RadioButton radioButtonDescriptive;
        private System.Windows.Forms.RadioButton radioButtonProcedural;
    }
}
