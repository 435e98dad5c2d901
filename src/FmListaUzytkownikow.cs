/*
 * Shows the rows of a DataTable in a sortable, filterable list. The constructor adds five text
 * columns, and on load each row's first column becomes the item text and the others its subitems;
 * the list is then sorted ascending on the first column.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace SelroTro.AktualizacjaCennikOferta
{
    public partial class FmListaUzytkownikow : Form
    {
        private DataTable dt;
        /// <summary>
        /// konstruktor okna
        /// </summary>
        /// <param name="dtUzytkownicy"></param>
        public FmListaUzytkownikow(DataTable dtUzytkownicy)
        {
            // The table is only stored here and read in the Load handler, so it must be filled
            // before the window is shown.
            dt = dtUzytkownicy;
            InitializeComponent();
            lvListaUzytkownikow.Columns.Add("Login");
            lvListaUzytkownikow.Columns.Add("Hasło");
            lvListaUzytkownikow.Columns.Add("Firma");
            lvListaUzytkownikow.Columns.Add("Rodzaj");
            lvListaUzytkownikow.Columns.Add("Aktywny");
            lvListaUzytkownikow.Columns[0].SortDataType = Komponenty.TreeList.SortDataType.String;
            lvListaUzytkownikow.Columns[1].SortDataType = Komponenty.TreeList.SortDataType.String;
            lvListaUzytkownikow.Columns[2].SortDataType = Komponenty.TreeList.SortDataType.String;
            lvListaUzytkownikow.Columns[3].SortDataType = Komponenty.TreeList.SortDataType.String;
            lvListaUzytkownikow.Columns[4].SortDataType = Komponenty.TreeList.SortDataType.String;
        }

        /// <summary>
        /// zamknij okno
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btZamknij_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FmListaUzytkownikow_Load(object sender, EventArgs e)
        {
            // BeginUpdate and EndUpdate bracket the loading, so the list does not redraw once per
            // added row.
            this.lvListaUzytkownikow.BeginUpdate();
            int iloscKolumn = dt.Columns.Count;
            foreach (DataRow wiersz in this.dt.Rows)
            {
                Komponenty.TreeList.ContainerListViewItem lvitem = new Komponenty.TreeList.ContainerListViewItem(wiersz[0].ToString());
                // Columns from index 1 onward become subitems in table order. A five-column table
                // fills the Login text plus four subitems, and the subitem built for table column
                // i gets i - 1.
                for (int i = 1; i < iloscKolumn; i++)
                {
                    Komponenty.TreeList.ContainerListViewSubItem lvsubitem = new Komponenty.TreeList.ContainerListViewSubItem(i - 1);
                    lvsubitem.Text = wiersz[i].ToString();
                    lvitem.SubItems.Add(lvsubitem);
                }
                this.lvListaUzytkownikow.Items.Add(lvitem);
            }
            this.lvListaUzytkownikow.EndUpdate();
            lvListaUzytkownikow.Columns[0].SortDataType = Komponenty.TreeList.SortDataType.String;
            // The rows are sorted only after all have been added and EndUpdate has run.
            this.lvListaUzytkownikow.Sort(0, SortOrder.Ascending, true);
        }
    }
}
