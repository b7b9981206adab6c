// Stand-in for the host ERP's COM automation (InsERT). No COM and no host program run here:
// this plain replacement only lets the program's code run.
namespace InsERT
{
    public enum AutentykacjaEnum
    {
        gtaAutentykacjaWindows,
        gtaAutentykacjaMieszana
    }

    public enum ProduktEnum
    {
        gtaProduktSubiekt
    }

    public class DodatkiClass
    {
        /// <summary>The host encrypts passwords for its login; the stand-in hands the text on unchanged.</summary>
        public string Szyfruj(string tekst)
        {
            return tekst;
        }
    }

    public class GTClass
    {
        public string Serwer { get; set; }
        public AutentykacjaEnum Autentykacja { get; set; }
        public string Uzytkownik { get; set; }
        public string UzytkownikHaslo { get; set; }
        public string Baza { get; set; }
        public ProduktEnum Produkt { get; set; }
        public string Operator { get; set; }
        public string OperatorHaslo { get; set; }

        /// <summary>Starts the host program and returns its automation object.</summary>
        public object Uruchom(int appId, int language)
        {
            return new Subiekt();
        }
    }

    public class Subiekt
    {
        public void Zakoncz()
        {
        }
    }
}
