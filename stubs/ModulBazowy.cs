// Atrapa: klasa bazowa modułów systemu ERP (zestaw ModulBazowy), którego tu nie ma.
// Trzyma tylko opis modułu, który odczytuje host, i listę ikon z pustą ikoną "Raport".
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SelroTro.ModulBazowy
{
    /// <summary>
    /// okno bazowe modułu ładowanego przez host
    /// </summary>
    public class FmModulBazowy : Form
    {
        public string Nazwa { get; set; }
        public string Opis { get; set; }
        public string Wersja { get; set; }
        public bool Instalacja { get; set; }
        public string TypModulu { get; set; }
        public string Kod { get; set; }
        public Image Ikona { get; set; }
        public bool MultiStart { get; set; }
        /// <summary>
        /// ikony hosta według nazwy
        /// </summary>
        public Dictionary<string, Image> ListaIkon { get; } = new Dictionary<string, Image> { { "Raport", new Bitmap(16, 16) } };

        public FmModulBazowy()
        {
            // klawisze trafiają najpierw do okna modułu (np. Escape zamyka okno)
            this.KeyPreview = true;
        }
    }
}
