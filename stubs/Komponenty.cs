// Atrapa: kontrolki listy z biblioteki Komponenty.TreeList systemu ERP, której tu nie ma.
// Przekazuje pracę do ListView i TextBox z Windows Forms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SelroTro.Komponenty.TreeList
{
    /// <summary>
    /// sposób porównywania wartości kolumny przy sortowaniu
    /// </summary>
    public enum SortDataType
    {
        String
    }

    /// <summary>
    /// kolumna listy
    /// </summary>
    public class ContainerColumnHeader : ColumnHeader
    {
        public SortDataType SortDataType { get; set; }
    }

    /// <summary>
    /// kolumny listy
    /// </summary>
    public class ContainerColumnHeaderCollection
    {
        private readonly ListView lista;

        internal ContainerColumnHeaderCollection(ListView lista)
        {
            this.lista = lista;
        }

        public ContainerColumnHeader this[int indeks]
        {
            get { return (ContainerColumnHeader)lista.Columns[indeks]; }
        }

        public ContainerColumnHeader Add(string tekst)
        {
            ContainerColumnHeader kolumna = new ContainerColumnHeader { Text = tekst, Width = 100 };
            lista.Columns.Add(kolumna);
            return kolumna;
        }
    }

    /// <summary>
    /// wiersz listy; tekst to pierwsza kolumna, kolejne są w SubItems
    /// </summary>
    public class ContainerListViewItem : ListViewItem
    {
        public ContainerListViewItem(string tekst) : base(tekst)
        {
        }
    }

    /// <summary>
    /// komórka wiersza za pierwszą kolumną; indeks to jej miejsce wśród SubItems wiersza
    /// </summary>
    public class ContainerListViewSubItem : ListViewItem.ListViewSubItem
    {
        public ContainerListViewSubItem(int indeks)
        {
        }
    }

    /// <summary>
    /// pole filtra listy
    /// </summary>
    public class FilterTextBox : TextBox
    {
        public string ToolTipEraseText { get; set; }
    }

    /// <summary>
    /// lista z kolumnami, sortowaniem i filtrem
    /// </summary>
    public class ContainerListView : ListView
    {
        private FilterTextBox filterTextBox;
        /// <summary>
        /// wiersze ukryte przez filtr
        /// </summary>
        private readonly List<ListViewItem> ukryte = new List<ListViewItem>();

        public ContainerListView()
        {
            this.View = View.Details;
            this.FullRowSelect = true;
            this.Columns = new ContainerColumnHeaderCollection(this);
        }

        public new ContainerColumnHeaderCollection Columns { get; private set; }
        public Color BackColorAlternating { get; set; }
        public int DefaultItemHeight { get; set; }
        public bool FilterStronicowanieObslugaWewnetrzna { get; set; }
        public bool InactiveColors { get; set; }
        public int RozmiarStrony { get; set; }
        public bool ToolTipNaCalejKolumnie { get; set; }
        public int VScrollBarValue { get; set; }

        /// <summary>
        /// pole, którego tekst filtruje wiersze
        /// </summary>
        public FilterTextBox FilterTextBox
        {
            get { return filterTextBox; }
            set
            {
                if (filterTextBox != null)
                {
                    filterTextBox.TextChanged -= Filtruj;
                }
                filterTextBox = value;
                if (filterTextBox != null)
                {
                    filterTextBox.TextChanged += Filtruj;
                }
            }
        }

        /// <summary>
        /// sortuje wiersze według kolumny, porównując je tak, jak mówi SortDataType kolumny
        /// </summary>
        public void Sort(int kolumna, SortOrder kierunek, bool wymus)
        {
            this.ListViewItemSorter = new Porownanie(kolumna, kierunek);
            this.Sort();
        }

        /// <summary>
        /// zostawia widoczne tylko wiersze, których tekst zawiera tekst filtra
        /// </summary>
        private void Filtruj(object sender, EventArgs e)
        {
            BeginUpdate();
            Items.AddRange(ukryte.ToArray());
            ukryte.Clear();
            foreach (ListViewItem wiersz in Items.Cast<ListViewItem>().ToList())
            {
                if (!wiersz.SubItems.Cast<ListViewItem.ListViewSubItem>().Any(k => k.Text.Contains(filterTextBox.Text)))
                {
                    ukryte.Add(wiersz);
                    Items.Remove(wiersz);
                }
            }
            if (ListViewItemSorter != null)
            {
                this.Sort();
            }
            EndUpdate();
        }

        private class Porownanie : IComparer
        {
            private readonly int kolumna;
            private readonly SortOrder kierunek;

            public Porownanie(int kolumna, SortOrder kierunek)
            {
                this.kolumna = kolumna;
                this.kierunek = kierunek;
            }

            public int Compare(object x, object y)
            {
                // SortDataType.String: porównanie tekstów komórek
                int wynik = string.Compare(((ListViewItem)x).SubItems[kolumna].Text, ((ListViewItem)y).SubItems[kolumna].Text, StringComparison.CurrentCulture);
                return kierunek == SortOrder.Descending ? -wynik : wynik;
            }
        }
    }
}
