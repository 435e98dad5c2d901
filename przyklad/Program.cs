using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace SelroTro.AktualizacjaCennikOferta.Przyklad
{
    /// <summary>
    /// przykład hosta: robi tylko to, co z modułem robi system ERP
    /// </summary>
    static class Program
    {
        /// <summary>
        /// bez argumentu: opis modułu do menu i okno modułu;
        /// z plikiem (linie Login, Hasło, Firma, Rodzaj, Aktywny rozdzielone tabulatorem): lista użytkowników
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            if (args.Length > 0)
            {
                DataTable dt = new DataTable();
                foreach (string kolumna in new[] { "Login", "Hasło", "Firma", "Rodzaj", "Aktywny" })
                {
                    dt.Columns.Add(kolumna);
                }
                foreach (string linia in File.ReadAllLines(args[0]))
                {
                    if (linia.Trim().Length > 0)
                    {
                        dt.Rows.Add(linia.Split('\t'));
                    }
                }
                Application.Run(new FmListaUzytkownikow(dt));
                return;
            }
            using (FmAktualizacja opis = new FmAktualizacja())
            {
                Console.WriteLine("Kod: " + opis.Kod);
                Console.WriteLine("Nazwa: " + opis.Nazwa);
                Console.WriteLine("Wersja: " + opis.Wersja);
                Console.WriteLine("TypModulu: " + opis.TypModulu);
            }
            Application.Run(new FmAktualizacja((object)null));
        }
    }
}
