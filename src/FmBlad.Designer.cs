namespace SelroTro.AktualizacjaCennikOferta
{
    partial class FmBlad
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
            this.labBledy = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.butZ = new System.Windows.Forms.Button();
            this.okBT = new System.Windows.Forms.Button();
            this.bledyLB = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // labBledy
            // 
            this.labBledy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labBledy.AutoSize = true;
            this.labBledy.Location = new System.Drawing.Point(89, 304);
            this.labBledy.Name = "labBledy";
            this.labBledy.Size = new System.Drawing.Size(22, 13);
            this.labBledy.TabIndex = 13;
            this.labBledy.Text = "xxx";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 304);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "Ilość błędów:";
            // 
            // butZ
            // 
            this.butZ.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.butZ.Location = new System.Drawing.Point(423, 299);
            this.butZ.Name = "butZ";
            this.butZ.Size = new System.Drawing.Size(97, 23);
            this.butZ.TabIndex = 11;
            this.butZ.Text = "Zapisz do pliku";
            this.butZ.UseVisualStyleBackColor = true;
            this.butZ.Click += new System.EventHandler(this.butZ_Click);
            // 
            // okBT
            // 
            this.okBT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okBT.Location = new System.Drawing.Point(526, 299);
            this.okBT.Name = "okBT";
            this.okBT.Size = new System.Drawing.Size(75, 23);
            this.okBT.TabIndex = 10;
            this.okBT.Text = "OK";
            this.okBT.UseVisualStyleBackColor = true;
            this.okBT.Click += new System.EventHandler(this.okBT_Click);
            // 
            // bledyLB
            // 
            this.bledyLB.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.bledyLB.FormattingEnabled = true;
            this.bledyLB.HorizontalScrollbar = true;
            this.bledyLB.Location = new System.Drawing.Point(12, 12);
            this.bledyLB.Name = "bledyLB";
            this.bledyLB.Size = new System.Drawing.Size(589, 277);
            this.bledyLB.TabIndex = 9;
            // 
            // FmBlad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(616, 339);
            this.Controls.Add(this.labBledy);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.butZ);
            this.Controls.Add(this.okBT);
            this.Controls.Add(this.bledyLB);
            this.Name = "FmBlad";
            this.Text = "FmBlad";
            this.Load += new System.EventHandler(this.FmBlad_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labBledy;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button butZ;
        private System.Windows.Forms.Button okBT;
        private System.Windows.Forms.ListBox bledyLB;
    }
}
