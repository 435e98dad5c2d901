// Atrapa: obiekty danych systemu ERP (zestaw ObiektyDanych), którego tu nie ma.
// Dane dostawcy czyta z pliku dostawca.txt w folderze danych hosta.
using System.Collections.Generic;
using SelroTro.Zwrotnica;

namespace SelroTro.ObiektyDanych
{
    /// <summary>
    /// dostawca online z danymi logowania do usługi
    /// </summary>
    public class CLDostawcaOnLine
    {
        public string WS1 { get; set; }
        public string WS2 { get; set; }
        public string NrMotonet { get; set; }
        public string NrFiks { get; set; }

        /// <summary>
        /// dostawca MPF; atrapa trzyma jeden rekord, więc id (-1: domyślny) go nie zmienia
        /// </summary>
        public static CLDostawcaOnLine ZwrocDostawceMPF(int id)
        {
            Dictionary<string, string> rekord = DaneHosta.Ustawienia(DaneHosta.Sciezka("dostawca.txt"));
            return new CLDostawcaOnLine { WS1 = rekord["WS1"], WS2 = rekord["WS2"], NrMotonet = rekord["NrMotonet"], NrFiks = rekord["NrFiks"] };
        }
    }
}
