// Atrapa: dostęp do danych systemu ERP (zestaw Zwrotnica), którego tu nie ma.
// Dane hosta to pliki tekstowe w folderze ze zmiennej SELROTRO_DANE, a bez niej w folderze dane obok programu.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using SelroTro.MotoCls.MCOnlineCennik;

namespace SelroTro.Zwrotnica
{
    /// <summary>
    /// pliki danych hosta
    /// </summary>
    internal static class DaneHosta
    {
        /// <summary>
        /// ścieżka pliku w folderze danych hosta
        /// </summary>
        internal static string Sciezka(string plik)
        {
            string folder = Environment.GetEnvironmentVariable("SELROTRO_DANE");
            if (string.IsNullOrEmpty(folder))
            {
                folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dane");
            }
            return Path.Combine(folder, plik);
        }

        /// <summary>
        /// niepuste linie pliku podzielone tabulatorem; brak pliku to brak linii
        /// </summary>
        internal static List<string[]> Wiersze(string sciezka)
        {
            if (!File.Exists(sciezka))
            {
                return new List<string[]>();
            }
            return File.ReadAllLines(sciezka).Where(l => l.Trim().Length > 0).Select(l => l.Split('\t')).ToList();
        }

        /// <summary>
        /// linie nazwa=wartość pliku
        /// </summary>
        internal static Dictionary<string, string> Ustawienia(string sciezka)
        {
            Dictionary<string, string> wynik = new Dictionary<string, string>();
            foreach (string linia in File.ReadAllLines(sciezka))
            {
                int i = linia.IndexOf('=');
                if (i > 0)
                {
                    wynik[linia.Substring(0, i).Trim()] = linia.Substring(i + 1).Trim();
                }
            }
            return wynik;
        }
    }

    /// <summary>
    /// ustawienia hosta
    /// </summary>
    public class ZWInne
    {
        /// <summary>
        /// wartość ustawienia z ustawienia.txt albo null, gdy go nie ma
        /// </summary>
        public string OdczytajWartoscUstawienia(string nazwa)
        {
            string wartosc;
            return DaneHosta.Ustawienia(DaneHosta.Sciezka("ustawienia.txt")).TryGetValue(nazwa, out wartosc) ? wartosc : null;
        }
    }

    /// <summary>
    /// dane hosta dla cennika online
    /// </summary>
    public class ZWMCOnlineCennik
    {
        /// <summary>
        /// waluta podstawowa kontrahenta z waluty.txt (idKontr, numer, symbol); -1 i pusty symbol, gdy jej nie ma
        /// </summary>
        public int ZwrocNrWaluty(int idKontr, out string waluta)
        {
            foreach (string[] w in DaneHosta.Wiersze(DaneHosta.Sciezka("waluty.txt")))
            {
                if (w[0] == idKontr.ToString())
                {
                    waluta = w[2];
                    return int.Parse(w[1]);
                }
            }
            waluta = string.Empty;
            return -1;
        }

        /// <summary>
        /// linie cennika/oferty z artykuly.txt (indeks, nazwa, cena, ilość) w walucie kontrahenta;
        /// artykuły z pustym indeksem albo z ceną lub ilością, która nie jest liczbą, trafiają do listaBledow
        /// </summary>
        public string[] ZwrocCennikOferte(int nrWaluty, string waluta, bool czyCennik, out string[] listaBledow)
        {
            Dictionary<string, System.Reflection.PropertyInfo> schemat = CLBazaCennikOferta.ZwrocSchematUstawienia(czyCennik);
            List<string> linie = new List<string>();
            List<string> bledy = new List<string>();
            string[] plik = File.ReadAllLines(DaneHosta.Sciezka("artykuly.txt"));
            for (int nr = 1; nr <= plik.Length; nr++)
            {
                if (plik[nr - 1].Trim().Length == 0)
                {
                    continue;
                }
                string[] pola = plik[nr - 1].Split('\t');
                decimal cena = 0, ilosc = 0;
                if (pola.Length < 4 || pola[0].Trim().Length == 0
                    || !decimal.TryParse(pola[2], NumberStyles.Number, CultureInfo.InvariantCulture, out cena)
                    || !decimal.TryParse(pola[3], NumberStyles.Number, CultureInfo.InvariantCulture, out ilosc))
                {
                    bledy.Add("Linia " + nr + ": " + plik[nr - 1]);
                    continue;
                }
                CLBazaCennikOferta artykul = new CLBazaCennikOferta { Indeks = pola[0], Nazwa = pola[1], Cena = cena, Waluta = waluta, Ilosc = ilosc };
                linie.Add(string.Join(CharCsv.SeparatorUnikatowy.ToString(), schemat.Values.Select(p => Convert.ToString(p.GetValue(artykul), CultureInfo.InvariantCulture))));
            }
            listaBledow = bledy.ToArray();
            return linie.ToArray();
        }
    }
}
