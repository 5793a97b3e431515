namespace S1000Dconverter
{
    partial class infoCodeForm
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
            this.dataGridViewInfoCodes = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewInfoCodes)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewInfoCodes
            // 
            this.dataGridViewInfoCodes.AllowUserToAddRows = false;
            this.dataGridViewInfoCodes.AllowUserToDeleteRows = false;
            this.dataGridViewInfoCodes.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewInfoCodes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewInfoCodes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewInfoCodes.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewInfoCodes.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.dataGridViewInfoCodes.MultiSelect = false;
            this.dataGridViewInfoCodes.Name = "dataGridViewInfoCodes";
            this.dataGridViewInfoCodes.ReadOnly = true;
            this.dataGridViewInfoCodes.RowHeadersWidth = 51;
            this.dataGridViewInfoCodes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewInfoCodes.Size = new System.Drawing.Size(717, 704);
            this.dataGridViewInfoCodes.TabIndex = 0;
            this.dataGridViewInfoCodes.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewInfoCodes_CellDoubleClick);
            this.dataGridViewInfoCodes.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewInfoCodes_CellDoubleClick);
            // 
            // infoCodeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(717, 704);
            this.Controls.Add(this.dataGridViewInfoCodes);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "infoCodeForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Information Codes";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewInfoCodes)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dataGridViewInfoCodes;
    }
}
