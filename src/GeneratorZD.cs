using ZestManLib;

namespace GeneratorZD
{
    public class GeneratorZD : IZestawienieWlasne
    {
        private const int Subiekt = 0x0001;
        private const int Rachmistrz_KPIR = 0x0002;
        private const int Rachmistrz_Ryczalt = 0x0004;
        private const int mikroGratyfikant = 0x0008;

        public string Nazwa
        {
            get { return "GeneratorZD"; }
        }
        public string Opis
        {
            get { return "Generator zamówień do dostawców (wymagana SFERA)"; }
        }

        /// <summary>
        /// Bit flags selecting host programs; only the Subiekt bit is set, so the other flags are
        /// declared but not offered, and combining them would need a bitwise OR.
        /// </summary>
        public int Programy
        {
            get { return (Subiekt); }
        }
        public void Wykonaj(IZestawienieComDane pZestawienieComDane)
        {
            // The host connection is cast to ADODB.Connection; ShowDialog blocks until the window
            // closes, and the window is then disposed.
            frmMain f = new frmMain((ADODB.Connection)pZestawienieComDane.Connection, pZestawienieComDane.PersonelIdentyfikator);
            f.ShowDialog();
            f.Dispose();
        }
    }

}
