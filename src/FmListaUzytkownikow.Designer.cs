namespace SelroTro.AktualizacjaCennikOferta
{
    partial class FmListaUzytkownikow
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
            this.btZamknij = new System.Windows.Forms.Button();
            this.lvListaUzytkownikow = new SelroTro.Komponenty.TreeList.ContainerListView();
            this.filterTextBox1 = new SelroTro.Komponenty.TreeList.FilterTextBox();
            this.SuspendLayout();
            // 
            // btZamknij
            // 
            this.btZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btZamknij.Location = new System.Drawing.Point(464, 400);
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new System.Drawing.Size(75, 23);
            this.btZamknij.TabIndex = 1;
            this.btZamknij.Text = "Zamknij";
            this.btZamknij.UseVisualStyleBackColor = true;
            this.btZamknij.Click += new System.EventHandler(this.btZamknij_Click);
            // 
            // lvListaUzytkownikow
            // 
            this.lvListaUzytkownikow.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvListaUzytkownikow.BackColorAlternating = System.Drawing.Color.Empty;
            this.lvListaUzytkownikow.DefaultItemHeight = 20;
            this.lvListaUzytkownikow.FilterStronicowanieObslugaWewnetrzna = false;
            this.lvListaUzytkownikow.FilterTextBox = this.filterTextBox1;
            this.lvListaUzytkownikow.InactiveColors = false;
            this.lvListaUzytkownikow.Location = new System.Drawing.Point(12, 41);
            this.lvListaUzytkownikow.Name = "lvListaUzytkownikow";
            this.lvListaUzytkownikow.RozmiarStrony = 50;
            this.lvListaUzytkownikow.Size = new System.Drawing.Size(527, 353);
            this.lvListaUzytkownikow.TabIndex = 0;
            this.lvListaUzytkownikow.ToolTipNaCalejKolumnie = false;
            this.lvListaUzytkownikow.VScrollBarValue = 0;
            // 
            // filterTextBox1
            // 
            this.filterTextBox1.Location = new System.Drawing.Point(12, 12);
            this.filterTextBox1.Name = "filterTextBox1";
            this.filterTextBox1.SelectionStart = 0;
            this.filterTextBox1.Size = new System.Drawing.Size(201, 24);
            this.filterTextBox1.TabIndex = 9;
            this.filterTextBox1.ToolTipEraseText = null;
            // 
            // FmListaUzytkownikow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(551, 435);
            this.Controls.Add(this.filterTextBox1);
            this.Controls.Add(this.lvListaUzytkownikow);
            this.Controls.Add(this.btZamknij);
            this.Name = "FmListaUzytkownikow";
            this.Text = "Lista użytkowników";
            this.Load += new System.EventHandler(this.FmListaUzytkownikow_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btZamknij;
        private SelroTro.Komponenty.TreeList.ContainerListView lvListaUzytkownikow;
        private SelroTro.Komponenty.TreeList.FilterTextBox filterTextBox1;
    }
}
