using System.Reflection;
using Xunit;

// okna Windows Forms i zmienna SELROTRO_DANE są wspólne dla procesu
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SelroTro.AktualizacjaCennikOferta.Testy
{
    static class Pomoc
    {
        /// <summary>
        /// prywatne pole okna
        /// </summary>
        public static T Pole<T>(object obiekt, string nazwa)
        {
            return (T)obiekt.GetType().GetField(nazwa, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(obiekt);
        }

        /// <summary>
        /// wywołuje prywatną metodę okna
        /// </summary>
        public static void Wywolaj(object obiekt, string nazwa, params object[] argumenty)
        {
            obiekt.GetType().GetMethod(nazwa, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(obiekt, argumenty);
        }
    }
}
