namespace S1000Dconverter
{
    partial class ResourcePicker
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
            this.dataGridViewResourcesSE = new System.Windows.Forms.DataGridView();
            this.buttonSelect = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewResourcesSE)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewResourcesSE
            // 
            this.dataGridViewResourcesSE.AllowUserToAddRows = false;
            this.dataGridViewResourcesSE.AllowUserToDeleteRows = false;
            this.dataGridViewResourcesSE.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewResourcesSE.GridColor = System.Drawing.SystemColors.AppWorkspace;
            this.dataGridViewResourcesSE.Location = new System.Drawing.Point(31, 15);
            this.dataGridViewResourcesSE.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.dataGridViewResourcesSE.Name = "dataGridViewResourcesSE";
            this.dataGridViewResourcesSE.ReadOnly = true;
            this.dataGridViewResourcesSE.RowHeadersVisible = false;
            this.dataGridViewResourcesSE.RowHeadersWidth = 51;
            this.dataGridViewResourcesSE.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewResourcesSE.Size = new System.Drawing.Size(553, 492);
            this.dataGridViewResourcesSE.TabIndex = 0;
            this.dataGridViewResourcesSE.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ItemDoubleClick);
            // 
            // buttonSelect
            // 
            this.buttonSelect.Location = new System.Drawing.Point(484, 527);
            this.buttonSelect.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.buttonSelect.Name = "buttonSelect";
            this.buttonSelect.Size = new System.Drawing.Size(100, 28);
            this.buttonSelect.TabIndex = 1;
            this.buttonSelect.Text = "Select";
            this.buttonSelect.UseVisualStyleBackColor = true;
            this.buttonSelect.Click += new System.EventHandler(this.buttonSelect_Click);
            // 
            // ResourcePicker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(613, 572);
            this.Controls.Add(this.buttonSelect);
            this.Controls.Add(this.dataGridViewResourcesSE);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "ResourcePicker";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Internal Reference";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewResourcesSE)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridViewResourcesSE;
        private System.Windows.Forms.Button buttonSelect;
    }
}
