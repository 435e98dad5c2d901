/*
 * Tests the update worker of FmAktualizacja end to end against host and service data kept in text
 * files. Each test instance builds its own data folder in the temp directory and points
 * SELROTRO_DANE at it, and Dispose removes both. The update runs by calling the private
 * backgroundWorker1_DoWork directly on the test thread and reading the private wynikKopiowania
 * message. Results are checked in the table and log files that the service writes in the usluga
 * subfolder.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SelroTro.MotoCls;
using Xunit;

namespace SelroTro.AktualizacjaCennikOferta.Testy
{
    public class AktualizacjaTesty : IDisposable
    {
        /// <summary>
        /// A fresh folder name per test instance. xUnit creates a new instance for each test case,
        /// so every case starts with an empty log and no tables.
        /// </summary>
        private readonly string dane = Path.Combine(Path.GetTempPath(), "aco-" + Guid.NewGuid().ToString("N"));

        public AktualizacjaTesty()
        {
            Directory.CreateDirectory(Path.Combine(dane, "usluga"));
            // Packages of 2 lines. folder_uslugi_cennik_oferta is relative to the data folder, so
            // the service works in dane/usluga.
            Zapisz("ustawienia.txt", "akt_cennik_oferta_ilosc_w_paczce=2\nfolder_uslugi_cennik_oferta=usluga");
            Zapisz("dostawca.txt", "WS1=u\nWS2=h\nNrMotonet=1\nNrFiks=2");
            Zapisz("waluty.txt", "5\t3\tEUR");
            Zapisz("artykuly.txt", "A1\tFiltr\t1.50\t4\nA2\tPasek\t2\t0\nA3\tKlocki\tx\t1\nA4\tŚwieca\t3.25\t9\nA5\tOlej\t10\t2\nA6\tLampa\t7\t1");
            // The account matches the credentials in dostawca.txt and gives contractor id 5, whose
            // currency in waluty.txt is number 3, EUR.
            Zapisz("usluga/konta.txt", "u\th\t1\t2\t5");
            // A second update of the same kind within 600 seconds is refused.
            Zapisz("usluga/ustawienia.txt", "minimalny_odstep_sekund=600");
            // Every path the code under test builds through DaneHosta.Sciezka resolves into this
            // folder.
            Environment.SetEnvironmentVariable("SELROTRO_DANE", dane);
        }

        public void Dispose()
        {
            // Cleared so that a later test without its own folder falls back to the dane folder
            // beside the program.
            Environment.SetEnvironmentVariable("SELROTRO_DANE", null);
            Directory.Delete(dane, true);
        }

        private void Zapisz(string plik, string tekst)
        {
            File.WriteAllText(Path.Combine(dane, plik), tekst);
        }

        /// <summary>
        /// praca wątku aktualizacji, tak jak po kliknięciu "Aktualizuj cennik/ofertę"
        /// </summary>
        private static string Aktualizuj(FmAktualizacja okno)
        {
            // Null sender and a DoWorkEventArgs without an argument. The call runs synchronously,
            // so the files are final when it returns.
            Pomoc.Wywolaj(okno, "backgroundWorker1_DoWork", null, new DoWorkEventArgs(null));
            return Pomoc.Pole<string>(okno, "wynikKopiowania");
        }

        // 5 poprawnych artykułów: w paczkach po 2 (2, 2 i ostatnia 1), w jednej paczce 5
        // (pierwsza i ostatnia) i w 5 paczkach po 1; usługa zapisuje tabelę przy ostatniej paczce
        [Theory]
        [InlineData(true, "cennik.txt", "indeks\u001Fnazwa\u001Fcena\u001Fwaluta", "A4\u001FŚwieca\u001F3.25\u001FEUR", 2)]
        [InlineData(false, "oferta.txt", "indeks\u001Fnazwa\u001Fcena\u001Fwaluta\u001Filosc", "A4\u001FŚwieca\u001F3.25\u001FEUR\u001F9", 5)]
        [InlineData(true, "cennik.txt", "indeks\u001Fnazwa\u001Fcena\u001Fwaluta", "A4\u001FŚwieca\u001F3.25\u001FEUR", 1)]
        public void AktualizacjaWysylaWszystkiePoprawneArtykulyWPaczkach(bool czyCennik, string tabela, string naglowek, string linia, int wPaczce)
        {
            using (FmAktualizacja okno = new FmAktualizacja((object)null))
            {
                Pomoc.Pole<RadioButton>(okno, "rbCennik").Checked = czyCennik;
                // Rewrites the whole settings file, so the service folder setting has to be
                // repeated.
                Zapisz("ustawienia.txt", "akt_cennik_oferta_ilosc_w_paczce=" + wPaczce + "\nfolder_uslugi_cennik_oferta=usluga");

                Assert.Equal("Aktualizacja zakończona pomyślnie", Aktualizuj(okno));

                string[] wyslane = File.ReadAllLines(Path.Combine(dane, "usluga", tabela));
                // Skip(1) drops the header line. The order of the articles in artykuly.txt is kept
                // across packages.
                Assert.Equal(new[] { "A1", "A2", "A4", "A5", "A6" }, wyslane.Skip(1).Select(l => l.Split('\u001F')[0]));
                Assert.Equal(naglowek, wyslane[0]);
                // Index 3 is the third article line after the header: A1, A2, then A4, because A3
                // was rejected.
                Assert.Equal(linia, wyslane[3]);
                // The rejected line is kept with its 1-based line number in artykuly.txt.
                Assert.Equal(new[] { "Linia 3: A3\tKlocki\tx\t1" }, Pomoc.Pole<MCWeryfikacja>(okno, "cennik").ListaBledow);
                // One successful update writes exactly one log entry.
                Assert.Single(File.ReadAllLines(Path.Combine(dane, "usluga", "log.txt")));
            }
        }

        [Fact]
        public void BledyPrzerywajaAktualizacje()
        {
            using (FmAktualizacja okno = new FmAktualizacja((object)null))
            {
                // Credentials that are not in konta.txt make the service return 3.
                Zapisz("dostawca.txt", "WS1=u\nWS2=zle\nNrMotonet=1\nNrFiks=2");
                Assert.Equal("Błąd autoryzacji kontrahenta!", Aktualizuj(okno));
                Zapisz("dostawca.txt", "WS1=u\nWS2=h\nNrMotonet=1\nNrFiks=2");

                // With no currency row for contractor 5, the currency number is -1.
                Zapisz("waluty.txt", "6\t3\tEUR");
                Assert.Equal("Błąd z podstawową walutą kontrahenta!", Aktualizuj(okno));
                Zapisz("waluty.txt", "5\t3\tEUR");

                string artykuly = File.ReadAllText(Path.Combine(dane, "artykuly.txt"));
                // An empty file yields no article lines.
                Zapisz("artykuly.txt", "");
                Assert.Equal("Błąd pobrania cennika/oferty!", Aktualizuj(okno));
                Zapisz("artykuly.txt", artykuly);
                // None of the failed runs left a table behind.
                Assert.False(File.Exists(Path.Combine(dane, "usluga", "cennik.txt")));

                Assert.Equal("Aktualizacja zakończona pomyślnie", Aktualizuj(okno));
                // Right after the success, the log holds an entry of the same kind younger than
                // 600 seconds, so the service returns 1.
                Assert.Equal("Niedozwolona opearacja w jednostce czasu", Aktualizuj(okno));
                // po odmowie nie ma błędnych linii z poprzedniego pobrania do pokazania
                Assert.Null(Pomoc.Pole<MCWeryfikacja>(okno, "cennik"));
            }
        }
    }
}
