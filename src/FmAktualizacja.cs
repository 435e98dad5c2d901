/*
 * Downloads the price list or the offer, as picked by the two radio buttons, and sends it to the
 * update service in batches on a background worker, so the window stays responsive. Clicking
 * update starts the worker; its DoWork builds the column header and then runs
 * aktualizujPaczkiRynek, which reads the log and authorization, looks up the currency, downloads
 * the lines, sends them batch by batch and writes the log. That method returns a message string
 * instead of throwing. The fields naglowek, cennik and wynikKopiowania are written on the worker
 * and read afterwards by RunWorkerCompleted, which shows the message and, if there are invalid
 * lines, the FmBlad list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace SelroTro.AktualizacjaCennikOferta
{
    public partial class FmAktualizacja : ModulBazowy.FmModulBazowy
    {
        #region zmienne
        /// <summary>
        /// opisuje źródło logowania
        /// </summary>
        public enum ProfilMC
        {
            /// <summary>
            /// WebSerwis
            /// </summary>
            WebService = 3,
            /// <summary>
            /// Email
            /// </summary>
            Email = 4,
            /// <summary>
            /// WebSerwis KEJ
            /// </summary>
            KejParts = 12
        }

        private char tryb;
        private string sciezka;
        /// <summary>
        /// Holds the last downloaded lines together with their invalid lines; RunWorkerCompleted
        /// reads it to decide whether to open the error window.
        /// </summary>
        MotoCls.MCWeryfikacja cennik;
        string format;
        /// <summary>
        /// This is the worker the constructor wires up and the update button starts.
        /// </summary>
        BackgroundWorker bw = new BackgroundWorker();
        private MotoCls.CLKontrahentMCOnline daneKontrBaza;
        bool blad = true; 
        int iloscWierszyDoWeryfikacja = -1;
        /// <summary>
        /// nagłówek cennika/oferty
        /// </summary>
        string naglowek = string.Empty;
        /// <summary>
        /// string przechowujący wynik kopiowania cennika do tabeli artykuły online
        /// </summary>
        string wynikKopiowania;
        #endregion

        #region konstruktory

        /// <summary>
        /// konstruktor wymagany przez klase bazowa FmModulBazowy
        /// </summary>
        public FmAktualizacja()
        {
            // This constructor fills in only the module metadata: it does not call
            // InitializeComponent or wire the worker, so a form built this way has no controls.
            this.KonstruktorModulu();
        }

        /// <summary>
        /// docelowy konstrktor używany przez moduł
        /// </summary>
        /// <param name="o"></param>
        public FmAktualizacja(Object o)
        {
            InitializeComponent();
            //inicjuj dane modułu
            this.KonstruktorModulu();
            // ProgressChanged and RunWorkerCompleted run on the thread that called RunWorkerAsync.
            // That is the UI thread from btAktualizuj_Click, so these handlers may set controls
            // directly.
            bw.WorkerReportsProgress = true;
            bw.WorkerSupportsCancellation = true;
            bw.DoWork += new DoWorkEventHandler(backgroundWorker1_DoWork);
            bw.ProgressChanged += new ProgressChangedEventHandler(backgroundWorker1_ProgressChanged);
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker1_RunWorkerCompleted);
        }

        /// <summary>
        /// elementy wspólne dla każdego z konstruktorów
        /// </summary>
        private void KonstruktorModulu() {
            // dane na temat modułu (pobierane przez ModulBazowy)
            this.Nazwa = "Aktualizacja cennika i oferty";
            this.Opis = "Aktualizacja cennika i oferty";
            this.Wersja = "1.0";
            this.Instalacja = true;
            this.TypModulu = "Menu";
            this.Kod = "ACO";
            this.Ikona = this.ListaIkon["Raport"];
            this.MultiStart = true;
        }
        #endregion konstruktory

        #region zdarzenia okna
        /// <summary>
        /// Hides the bar and clears the designer placeholder text until an update is started.
        /// </summary>
        private void FmAktualizacja_Load(object sender, EventArgs e)
        {
            pb.Visible = false;
            labProces.Text = "";
        }
        #endregion zdarzenia okna

        #region zdarzenia kontrolki
        /// <summary>
        /// The field is reset first so a repeated run does not append to the previous header.
        /// rbCennik.Checked picks the price list schema or the offer schema, and each key is
        /// followed by the separator; the last one is trimmed, so keys A, B give "A", sep, "B".
        /// </summary>
        private void dajNaglowek() {
            naglowek = string.Empty;
            foreach (KeyValuePair<string, System.Reflection.PropertyInfo> s in MotoCls.MCOnlineCennik.CLBazaCennikOferta.ZwrocSchematUstawienia(rbCennik.Checked))
            {
                naglowek += s.Key + MotoCls.MCOnlineCennik.CharCsv.SeparatorUnikatowy;
            }

            naglowek = naglowek.TrimEnd(MotoCls.MCOnlineCennik.CharCsv.SeparatorUnikatowy);
        }
        /// <summary>
        /// Reporting 2 sets the label to the update message. The header must be built before the
        /// batches are sent, because every batch carries it. An exception thrown here reaches
        /// RunWorkerCompleted as e.Error, and wynikKopiowania then keeps its earlier value.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {

            BackgroundWorker worker = sender as BackgroundWorker;
            if (worker != null)
            {
                worker.ReportProgress(2);
            }

                dajNaglowek();
                wynikKopiowania= aktualizujPaczkiRynek(rbCennik.Checked);
        }

        /// <summary>
        /// Each step that fails returns its message at once. The log is written only after every
        /// batch has returned 0.
        /// </summary>
        private string aktualizujPaczkiRynek(bool czyCennik)
        {
            // błędne linie poprzedniego pobrania nie mogą się pokazać po przerwanej aktualizacji
            cennik = null;
            Zwrotnica.ZWMCOnlineCennik zwrotnicaCennik = new Zwrotnica.ZWMCOnlineCennik();
            ObiektyDanych.CLDostawcaOnLine dostawca =  ObiektyDanych.CLDostawcaOnLine.ZwrocDostawceMPF(-1);

            UslugiZewnetrzne.CLAktualizacjaCennikOferta aktualizacja = new UslugiZewnetrzne.CLAktualizacjaCennikOferta();
            //wyodrębnij kontrahenta
            int idKontrToAkt = -1;
            // idKontrToAkt starts at -1 and is filled by reference. Codes 1 to 3 have their own
            // message and any other nonzero code a generic one; even with code 0, an id still at
            // -1 counts as failed authorization.
            int wynikLogu = aktualizacja.OdczytajLog(dostawca.WS1, dostawca.WS2, dostawca.NrMotonet, dostawca.NrFiks, czyCennik, ref idKontrToAkt);
            
            switch (wynikLogu) {
                case 0:
                    break;
                case 1:
                    return "Niedozwolona opearacja w jednostce czasu";
                case 2:
                    return "Nieprawidłowy ciąg wyjściowy";
                case 3:
                    return "Błąd autoryzacji kontrahenta!";
                default :
                   return "Odczyt logu zakończony błędem!";
            }
            //gdy idKontrToAkt == -1, brak autoryzacji
            if (idKontrToAkt == -1) {
                return "Błąd autoryzacji kontrahenta!";
            }
            //odczyt waluty podstawowej
            string waluta = string.Empty;
            // Both a currency number and a non-empty currency code are required before
            // downloading.
            int nrWaluty = zwrotnicaCennik.ZwrocNrWaluty(idKontrToAkt, out waluta);
            if (nrWaluty == -1 || string.IsNullOrEmpty(waluta))
            {
                return "Błąd z podstawową walutą kontrahenta!";
            }

            //pobranie cennika ze świata
            cennik = new MotoCls.MCWeryfikacja();
            // ListaBledow is filled through the out parameter even when no lines come back, so the
            // error window can still open after the download failure message.
            cennik.Cennik = zwrotnicaCennik.ZwrocCennikOferte(nrWaluty, waluta, czyCennik, out cennik.ListaBledow);
            if (cennik.Cennik == null || cennik.Cennik.Length == 0)
            {
                return "Błąd pobrania cennika/oferty!";
            }
            int wynikPaczki = -1;
            int iloscDoAkt = cennik.Cennik.Length;
            //Pobranie parametrów modułu 
            Zwrotnica.ZWInne zwrotnicaInne = new Zwrotnica.ZWInne();
            Int32 iloscWpaczce = 10000;//default wartość
            try
            {
                // The setting is read as text. A missing, non-numeric or overflowing value makes
                // Parse throw, and the default of 10000 stays.
                iloscWpaczce = Int32.Parse(zwrotnicaInne.OdczytajWartoscUstawienia("akt_cennik_oferta_ilosc_w_paczce"));
            }
            catch (Exception)
            { }
            bool last = false;
            // With no more lines than one batch, the whole list goes as a single batch that is
            // already marked last.
            if (iloscDoAkt <= iloscWpaczce) { iloscWpaczce = iloscDoAkt; last = true; }

            List<string> paczka = new List<string>();
            int indeksPaczki = 1;
            int lp =0;
            foreach (string s in cennik.Cennik)
            {
                paczka.Add(s);
                
                if (paczka.Count == iloscWpaczce)
                {
                    // Flag 0 marks the first batch, 1 the last, 2 a batch that is both, and -1 a
                    // middle one. With 25000 lines and 10000 per batch, the batches are 10000 with
                    // flag 0, 10000 with -1 and 5000 with 1; with 8000 lines there is one batch
                    // with flag 2.
                    int flagaPaczki = -1;
                    if(indeksPaczki == 1)
                    {
                        flagaPaczki = 0;
                    }
                    if (last) {
                        flagaPaczki = 1; 
                    }
                        if (indeksPaczki == 1 && last)
                        {
                            flagaPaczki = 2;      
                        }
                    wynikPaczki = aktualizacja.AktualizujCennikPaczki(dostawca.WS1, dostawca.WS2, dostawca.NrMotonet, dostawca.NrFiks, paczka.ToArray(), czyCennik, flagaPaczki, naglowek, out lp);
                        // After each send the remaining count drops. Once it is no more than the
                        // batch size, the size shrinks to the remainder and the next full batch is
                        // flagged last, so the tail is sent without a separate flush after the
                        // loop.
                        iloscDoAkt -= iloscWpaczce;
                        if (iloscDoAkt <= iloscWpaczce) { iloscWpaczce = iloscDoAkt; last = true; }
                        indeksPaczki++;
                        // Any nonzero result stops the remaining batches. Batches already sent
                        // stay sent, and no log is written.
                        switch (wynikPaczki)
                        {
                            case 0: break;
                            case 1: return "Aktualizacja zakończona błędem: Błąd podczas kasowaniu tableli";
                            case 2: return "Aktualizacja zakończona błędem: Błąd przy kopiowaniu danych";
                            case 3: return "Aktualizacja zakończona błędem: Błąd autoryzacji kontrahenta";
                            case 4: return "Aktualizacja zakończona błędem";
                            case 5: return "Aktualizacja zakończona błędem: Nie zgadza się ilość do dodania z ilością dodaną";
                            default: return "Aktualizacja zakończona błędem";
                        }
        
                   
                    // The list is cleared only after a successful send, so each batch holds
                    // exactly iloscWpaczce lines.
                    paczka.Clear();
                }
            }
            //wpisanie loga

            aktualizacja.ZapiszLog(dostawca.WS1, dostawca.WS2, dostawca.NrMotonet, dostawca.NrFiks, czyCennik);

            return "Aktualizacja zakończona pomyślnie"; 
        }

        /// <summary>
        /// aktualizacja okna na podstawie wykonywanych operacji
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            
            // 1 means validation, 2 update, 3 download and 4 a general wait; any other value
            // leaves the label as it is.
            if (e.ProgressPercentage == 1)
            {
                labProces.Text = "Trwa walidacja pliku. Proszę czekać.";
            }
            else
            {
                if (e.ProgressPercentage == 2)
                {
                    labProces.Text = "Trwa aktualizacja. Proszę czekać.";
                }
                else
                {
                    if (e.ProgressPercentage == 3)
                    {
                        labProces.Text = "Trwa pobieranie cennika. Proszę czekać.";
                    }
                    if (e.ProgressPercentage == 4)
                    {
                        labProces.Text = "Proszę czekać ...";
                    }

                }
            }
        }

        /// <summary>
        /// zdarzenie reaguje na zakończenie aktualizacji
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            pb.Visible = false; 
            labProces.Text = "";
            if (e.Cancelled)
            {
                MessageBox.Show("Proces został anulowany", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show(this.wynikKopiowania, "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // cennik stays null when the run stops before the download (log, authorization or
                // currency errors), so no error window opens in that case.
                if (cennik != null)
                {
                    if (cennik.ListaBledow.Length != 0)
                    {
                        // The list is shown modally and disposed afterwards, because a form shown
                        // with ShowDialog is not disposed when it closes.
                        FmBlad fb = new FmBlad(cennik.ListaBledow);
                        fb.ShowDialog();
                        fb.Dispose();
                    }
                }
            }


        }
        #endregion

        #region zdarzenia przycisków
        /// <summary>
        /// zamknij
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btZamknij_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion


        private void btAktualizuj_Click(object sender, EventArgs e)
        {
            labProces.Text = "";
            pb.Visible = true;
            // While a run is in progress, a further click only clears the label and shows the bar
            // again; it does not start a second run.
            if (!bw.IsBusy)
            {
                bw.RunWorkerAsync();
            }
        }


        private void FmAktualizacja_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the window the same way the close button does.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
    }
}
