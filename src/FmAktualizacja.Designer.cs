namespace SelroTro.AktualizacjaCennikOferta
{
    partial class FmAktualizacja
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
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.pb = new System.Windows.Forms.PictureBox();
            this.labProces = new System.Windows.Forms.Label();
            this.btZamknij = new System.Windows.Forms.Button();
            this.rbOferta = new System.Windows.Forms.RadioButton();
            this.rbCennik = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btAktualizuj = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pb)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // pb
            // 
            this.pb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pb.Image = global::SelroTro.AktualizacjaCennikOferta.Properties.Resources.pasek_postepu;
            this.pb.InitialImage = null;
            this.pb.Location = new System.Drawing.Point(15, 117);
            this.pb.Name = "pb";
            this.pb.Size = new System.Drawing.Size(346, 14);
            this.pb.TabIndex = 7;
            this.pb.TabStop = false;
            // 
            // labProces
            // 
            this.labProces.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labProces.AutoSize = true;
            this.labProces.Location = new System.Drawing.Point(15, 140);
            this.labProces.Name = "labProces";
            this.labProces.Size = new System.Drawing.Size(35, 13);
            this.labProces.TabIndex = 8;
            this.labProces.Text = "label2";
            // 
            // btZamknij
            // 
            this.btZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btZamknij.Location = new System.Drawing.Point(404, 115);
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new System.Drawing.Size(126, 23);
            this.btZamknij.TabIndex = 9;
            this.btZamknij.Text = "Zamknij";
            this.btZamknij.UseVisualStyleBackColor = true;
            this.btZamknij.Click += new System.EventHandler(this.btZamknij_Click);
            // 
            // rbOferta
            // 
            this.rbOferta.AutoSize = true;
            this.rbOferta.Location = new System.Drawing.Point(105, 19);
            this.rbOferta.Name = "rbOferta";
            this.rbOferta.Size = new System.Drawing.Size(54, 17);
            this.rbOferta.TabIndex = 6;
            this.rbOferta.Tag = "oferta";
            this.rbOferta.Text = "Oferta";
            this.rbOferta.UseVisualStyleBackColor = true;
            // 
            // rbCennik
            // 
            this.rbCennik.AutoSize = true;
            this.rbCennik.Checked = true;
            this.rbCennik.Location = new System.Drawing.Point(19, 19);
            this.rbCennik.Name = "rbCennik";
            this.rbCennik.Size = new System.Drawing.Size(58, 17);
            this.rbCennik.TabIndex = 5;
            this.rbCennik.TabStop = true;
            this.rbCennik.Tag = "cennik";
            this.rbCennik.Text = "Cennik";
            this.rbCennik.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbOferta);
            this.groupBox1.Controls.Add(this.rbCennik);
            this.groupBox1.Location = new System.Drawing.Point(12, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(741, 42);
            this.groupBox1.TabIndex = 30;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Wybór cenik/oferta";
            // 
            // btAktualizuj
            // 
            this.btAktualizuj.Location = new System.Drawing.Point(15, 63);
            this.btAktualizuj.Name = "btAktualizuj";
            this.btAktualizuj.Size = new System.Drawing.Size(170, 25);
            this.btAktualizuj.TabIndex = 7;
            this.btAktualizuj.Text = "Aktualizuj cennik/ofertę";
            this.btAktualizuj.UseVisualStyleBackColor = true;
            this.btAktualizuj.Click += new System.EventHandler(this.btAktualizuj_Click);
            // 
            // FmAktualizacja
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(549, 167);
            this.Controls.Add(this.btAktualizuj);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btZamknij);
            this.Controls.Add(this.labProces);
            this.Controls.Add(this.pb);
            this.Name = "FmAktualizacja";
            this.Text = "aw";
            this.Load += new System.EventHandler(this.FmAktualizacja_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FmAktualizacja_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pb)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.PictureBox pb;
        private System.Windows.Forms.Label labProces;
        private System.Windows.Forms.Button btZamknij;
        private System.Windows.Forms.RadioButton rbOferta;
        private System.Windows.Forms.RadioButton rbCennik;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btAktualizuj;
    }
}
