// Atrapa: usługa online cennika/oferty i jej klient (zestaw UslugiZewnetrzne), których tu nie ma.
// Dane usługi leżą w folderze z ustawienia hosta folder_uslugi_cennik_oferta (względem folderu danych hosta):
// konta.txt (WS1, WS2, NrMotonet, NrFiks, id kontrahenta), ustawienia.txt (minimalny_odstep_sekund),
// a usługa sama pisze log.txt oraz tabele cennik.txt i oferta.txt (paczki zbiera w pliku .tmp obok tabeli).
using System;
using System.Globalization;
using System.IO;
using SelroTro.Zwrotnica;

namespace SelroTro.UslugiZewnetrzne
{
    /// <summary>
    /// aktualizacja cennika/oferty w usłudze online
    /// </summary>
    public class CLAktualizacjaCennikOferta
    {
        private const string FormatCzasu = "yyyy-MM-dd HH:mm:ss";
        private readonly string folder = DaneHosta.Sciezka(new ZWInne().OdczytajWartoscUstawienia("folder_uslugi_cennik_oferta"));

        /// <summary>
        /// 3 dla nieznanego konta, 1 gdy log ma aktualizację tego rodzaju młodszą niż minimalny odstęp,
        /// inaczej 0 i id kontrahenta konta
        /// </summary>
        public int OdczytajLog(string ws1, string ws2, string nrMotonet, string nrFiks, bool czyCennik, ref int idKontr)
        {
            string[] konto = ZnajdzKonto(ws1, ws2, nrMotonet, nrFiks);
            if (konto == null)
            {
                return 3;
            }
            int odstep = int.Parse(DaneHosta.Ustawienia(Path.Combine(folder, "ustawienia.txt"))["minimalny_odstep_sekund"]);
            foreach (string[] wpis in DaneHosta.Wiersze(Path.Combine(folder, "log.txt")))
            {
                DateTime czas = DateTime.ParseExact(wpis[0], FormatCzasu, CultureInfo.InvariantCulture);
                if (wpis[1] == Rodzaj(czyCennik) && (DateTime.Now - czas).TotalSeconds < odstep)
                {
                    return 1;
                }
            }
            idKontr = int.Parse(konto[4]);
            return 0;
        }

        /// <summary>
        /// dopisuje paczkę do pliku roboczego; flaga 0 lub 2 (pierwsza paczka) zaczyna go od nagłówka,
        /// a flaga 1 lub 2 (ostatnia paczka) przenosi go do tabeli
        /// </summary>
        public int AktualizujCennikPaczki(string ws1, string ws2, string nrMotonet, string nrFiks, string[] paczka, bool czyCennik, int flaga, string naglowek, out int lp)
        {
            lp = 0;
            if (ZnajdzKonto(ws1, ws2, nrMotonet, nrFiks) == null)
            {
                return 3;
            }
            string tabela = Path.Combine(folder, Rodzaj(czyCennik) + ".txt");
            string robocza = tabela + ".tmp";
            if (flaga == 0 || flaga == 2)
            {
                File.WriteAllText(robocza, naglowek + Environment.NewLine);
            }
            File.AppendAllLines(robocza, paczka);
            lp = paczka.Length;
            if (flaga == 1 || flaga == 2)
            {
                File.Copy(robocza, tabela, true);
                File.Delete(robocza);
            }
            return 0;
        }

        /// <summary>
        /// dopisuje do logu czas i rodzaj aktualizacji
        /// </summary>
        public void ZapiszLog(string ws1, string ws2, string nrMotonet, string nrFiks, bool czyCennik)
        {
            File.AppendAllText(Path.Combine(folder, "log.txt"), DateTime.Now.ToString(FormatCzasu, CultureInfo.InvariantCulture) + "\t" + Rodzaj(czyCennik) + Environment.NewLine);
        }

        private string[] ZnajdzKonto(string ws1, string ws2, string nrMotonet, string nrFiks)
        {
            foreach (string[] konto in DaneHosta.Wiersze(Path.Combine(folder, "konta.txt")))
            {
                if (konto[0] == ws1 && konto[1] == ws2 && konto[2] == nrMotonet && konto[3] == nrFiks)
                {
                    return konto;
                }
            }
            return null;
        }

        private static string Rodzaj(bool czyCennik)
        {
            return czyCennik ? "cennik" : "oferta";
        }
    }
}
