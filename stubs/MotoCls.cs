// Atrapa: klasy cennika z zestawu MotoCls systemu ERP, którego tu nie ma.
using System.Collections.Generic;
using System.Reflection;

namespace SelroTro.MotoCls
{
    /// <summary>
    /// wynik pobrania cennika/oferty: poprawne linie i odrzucone linie
    /// </summary>
    public class MCWeryfikacja
    {
        public string[] Cennik;
        public string[] ListaBledow;
    }

    /// <summary>
    /// kontrahent usługi online
    /// </summary>
    public class CLKontrahentMCOnline
    {
    }
}

namespace SelroTro.MotoCls.MCOnlineCennik
{
    /// <summary>
    /// znaki plików cennika
    /// </summary>
    public static class CharCsv
    {
        /// <summary>
        /// separator pól, którego nie zawiera żaden tekst artykułu
        /// </summary>
        public const char SeparatorUnikatowy = '\u001F';
    }

    /// <summary>
    /// jeden artykuł cennika/oferty
    /// </summary>
    public class CLBazaCennikOferta
    {
        public string Indeks { get; set; }
        public string Nazwa { get; set; }
        public decimal Cena { get; set; }
        public string Waluta { get; set; }
        /// <summary>
        /// ilość na stanie (tylko w ofercie)
        /// </summary>
        public decimal Ilosc { get; set; }

        /// <summary>
        /// kolumny cennika lub oferty w kolejności pól linii
        /// </summary>
        public static Dictionary<string, PropertyInfo> ZwrocSchematUstawienia(bool czyCennik)
        {
            Dictionary<string, PropertyInfo> schemat = new Dictionary<string, PropertyInfo>();
            schemat.Add("indeks", typeof(CLBazaCennikOferta).GetProperty("Indeks"));
            schemat.Add("nazwa", typeof(CLBazaCennikOferta).GetProperty("Nazwa"));
            schemat.Add("cena", typeof(CLBazaCennikOferta).GetProperty("Cena"));
            schemat.Add("waluta", typeof(CLBazaCennikOferta).GetProperty("Waluta"));
            if (!czyCennik)
            {
                schemat.Add("ilosc", typeof(CLBazaCennikOferta).GetProperty("Ilosc"));
            }
            return schemat;
        }
    }
}
