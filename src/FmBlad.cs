/*
 * Modal window for the invalid lines of a download. It lists at most iloscBledowWyswietl of them
 * and shows their count. When there are more, it says so in a label and a message box, and the
 * save button still writes every line to a text file.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace SelroTro.AktualizacjaCennikOferta
{
    /// <summary>
    /// error reading file
    /// </summary>
    public partial class FmBlad : Form
    {
        private string[] Bledy;
        /// <summary>
        /// initial constructor
        /// </summary>
        public FmBlad()
        {
            InitializeComponent();
        }
        /// <summary>
        /// public constructor
        /// </summary>
        /// <param name="bledy"></param>
        public FmBlad(string[] bledy)
        {
            // Field initializers run before the constructor body, so iloscBledowWyswietl is
            // already 100 here even though it is declared below. For example, 150 lines set
            // czyDuzoBledow, and exactly 100 do not.
            if (bledy.Length > iloscBledowWyswietl) { czyDuzoBledow = true; }
            Bledy = bledy;
            InitializeComponent();
        }

        private bool czyDuzoBledow = false;
        private int iloscBledowWyswietl = 100;

        private void butZ_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.RestoreDirectory = true;
                saveFileDialog.AddExtension = true;
                saveFileDialog.DefaultExt = "txt";
                saveFileDialog.Filter = "Pliki txt (*.txt)|*.txt";
                saveFileDialog.FileName = "ZapisBledow";

                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // Encoding.Default is the system's current ANSI code page on .NET Framework.
                    // The file is overwritten, not appended to.
                    Encoding encoding = Encoding.Default;
                    //(na razie Default, ale kod powinien być ustalony na etapie przechowywania nazwy) 
                    using (System.IO.StreamWriter sw = new System.IO.StreamWriter(saveFileDialog.FileName, false, encoding))
                    {
                        // The whole array is written, not only the lines listed on screen, with
                        // one line per error ended by the writer's NewLine.
                        foreach (string s in Bledy)
                        {
                            sw.Write(s);
                            sw.Write(sw.NewLine);
                        }
                    }
                    MessageBox.Show("Zapis błędów do pliku zakończony powodzeniem. ", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                }
            }
            catch (Exception ex)
            {
                // Any failure, in the dialog or in writing, is shown with its full exception text.
                MessageBox.Show(ex.ToString(), "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void okBT_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Mimo błędnych linii można kontynuować aktualizację. Błędne linie zostaną pominięte.", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            this.Close();
        }

        private void FmBlad_Load(object sender, EventArgs e)
        {
            // The loop stops at i = 100, so up to 100 lines (indices 0 to 99) are listed.
            for (int i = 0; i < Bledy.Length; i++)
            {
                this.labBledy.Text = "";
                if (i >= iloscBledowWyswietl) { break; }
                bledyLB.Items.Add(Bledy[i]);
            }
            // With 250 lines the label reads "…większa niż: 100(/250)"; with 100 or fewer it shows
            // only the count.
            if (czyDuzoBledow)
            {
                labBledy.Text = "Liczba błedów większa niż: "+iloscBledowWyswietl.ToString() + "(/" + Bledy.Length.ToString()+")";
                MessageBox.Show("Liczba błedów większa niż: " + iloscBledowWyswietl.ToString() + ". Wszystkie błędy można zapisać do pliku");
            }
            else
            {
                labBledy.Text = Bledy.Length.ToString();
            }
        }



    }
}
