namespace S1000Dconverter
{
    partial class CIRpicker
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dataGridViewCIRlist;
        private System.Windows.Forms.Button buttonInsert;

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
            this.dataGridViewCIRlist = new System.Windows.Forms.DataGridView();
            this.buttonInsert = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCIRlist)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewCIRlist
            // 
            this.dataGridViewCIRlist.AllowUserToAddRows = false;
            this.dataGridViewCIRlist.AllowUserToDeleteRows = false;
            this.dataGridViewCIRlist.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewCIRlist.Location = new System.Drawing.Point(2, 2);
            this.dataGridViewCIRlist.Name = "dataGridViewCIRlist";
            this.dataGridViewCIRlist.ReadOnly = true;
            this.dataGridViewCIRlist.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dataGridViewCIRlist.RowHeadersVisible = false;
            this.dataGridViewCIRlist.RowHeadersWidth = 51;
            this.dataGridViewCIRlist.RowTemplate.Height = 24;
            this.dataGridViewCIRlist.Size = new System.Drawing.Size(896, 448);
            this.dataGridViewCIRlist.TabIndex = 0;
            // 
            // buttonInsert
            // 
            this.buttonInsert.Location = new System.Drawing.Point(775, 469);
            this.buttonInsert.Name = "buttonInsert";
            this.buttonInsert.Size = new System.Drawing.Size(111, 40);
            this.buttonInsert.TabIndex = 1;
            this.buttonInsert.Text = "Insert";
            this.buttonInsert.UseVisualStyleBackColor = true;
            this.buttonInsert.Click += new System.EventHandler(this.buttonInsert_Click);
            // 
            // CIRpicker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 523);
            this.Controls.Add(this.buttonInsert);
            this.Controls.Add(this.dataGridViewCIRlist);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "CIRpicker";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CIRpicker";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCIRlist)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
