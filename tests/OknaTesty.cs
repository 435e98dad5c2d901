/*
 * Checks what the error window and the user list window show after Show, which runs their Load
 * handlers. Private controls are read by reflection through Pomoc.Pole, and no data folder is
 * needed.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SelroTro.Komponenty.TreeList;
using Xunit;

namespace SelroTro.AktualizacjaCennikOferta.Testy
{
    public class OknaTesty
    {
        [Fact]
        public void FmBladPokazujeBledyIIchLiczbe()
        {
            using (FmBlad okno = new FmBlad(new[] { "Linia 2: x", "Linia 5: y", "Linia 9: z" }))
            {
                okno.Show();

                Assert.Equal(new[] { "Linia 2: x", "Linia 5: y", "Linia 9: z" }, Pomoc.Pole<ListBox>(okno, "bledyLB").Items.Cast<string>());
                // With at most 100 errors, the label holds just the count.
                Assert.Equal("3", Pomoc.Pole<Label>(okno, "labBledy").Text);
            }
        }

        [Fact]
        public void FmBladPokazujeNajwyzejStoBledow()
        {
            // 150 errors, more than the 100 the window lists.
            using (FmBlad okno = new FmBlad(Enumerable.Range(1, 150).Select(i => "Linia " + i).ToArray()))
            using (Timer zamknijKomunikat = new Timer { Interval = 100 })
            {
                // Load pokazuje wtedy komunikat modalny; zegar go zamyka
                zamknijKomunikat.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f != okno).ToList().ForEach(f => f.Close());
                // The timer ticks while the modal message opened during Load is shown, and closes
                // every open form other than okno so that Show can return.
                zamknijKomunikat.Start();
                okno.Show();

                // Only the first 100 errors are listed, and the label gives the limit and the full
                // count.
                Assert.Equal(100, Pomoc.Pole<ListBox>(okno, "bledyLB").Items.Count);
                Assert.Equal("Liczba błedów większa niż: 100(/150)", Pomoc.Pole<Label>(okno, "labBledy").Text);
            }
        }

        [Fact]
        public void FmListaUzytkownikowPokazujeUzytkownikowPosortowanych()
        {
            DataTable dt = new DataTable();
            foreach (string kolumna in new[] { "Login", "Hasło", "Firma", "Rodzaj", "Aktywny" })
            {
                dt.Columns.Add(kolumna);
            }
            // Rows are added unsorted, so the test shows that the window sorts them by login.
            dt.Rows.Add("zofia", "z1", "Auto", "admin", "tak");
            dt.Rows.Add("adam", "a1", "Moto", "sprzedawca", "nie");
            dt.Rows.Add("marek", "m1", "Moto", "magazynier", "tak");
            using (FmListaUzytkownikow okno = new FmListaUzytkownikow(dt))
            {
                okno.Show();

                ListView lista = Pomoc.Pole<ContainerListView>(okno, "lvListaUzytkownikow");
                Assert.Equal(new[] { "adam", "marek", "zofia" }, lista.Items.Cast<ListViewItem>().Select(w => w.Text));
                // SubItems starts with the login as the item text, followed by the other four
                // columns in DataTable order.
                Assert.Equal(new[] { "adam", "a1", "Moto", "sprzedawca", "nie" }, lista.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(k => k.Text));
            }
        }
    }
}
