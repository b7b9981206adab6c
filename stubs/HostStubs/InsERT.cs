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
        public SuDokumentyManager SuDokumentyManager { get; } = new SuDokumentyManager();

        public void Zakoncz()
        {
        }
    }

    public class SuDokumentyManager
    {
        public SuDokument DodajZD()
        {
            return new SuDokument("ZD");
        }

        public SuDokument DodajZK()
        {
            return new SuDokument("ZK");
        }
    }

    /// <summary>A document being made; saving it writes one line to standard output with what was set.</summary>
    public class SuDokument
    {
        private readonly string _rodzaj;

        internal SuDokument(string rodzaj)
        {
            _rodzaj = rodzaj;
        }

        public object KontrahentId { get; set; }
        public object KategoriaId { get; set; }
        public object FlagaId { get; set; }
        public bool LiczonyOdCenBrutto { get; set; }
        public SuPozycje Pozycje { get; } = new SuPozycje();

        public void Zapisz()
        {
            System.Console.WriteLine("{0} kontrahent={1} kategoria={2} flaga={3} brutto={4} pozycje={5}", _rodzaj, KontrahentId, KategoriaId, FlagaId,
                LiczonyOdCenBrutto, string.Join("; ", Pozycje.Lista.ConvertAll(p => string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} x {1:0.###} {2}", p.TowarId, p.IloscJm, p.Jm).Trim())));
        }

        public void Zamknij()
        {
        }
    }

    public class SuPozycje
    {
        internal readonly System.Collections.Generic.List<SuPozycja> Lista = new System.Collections.Generic.List<SuPozycja>();

        public SuPozycja Dodaj(object towarId)
        {
            var pozycja = new SuPozycja { TowarId = towarId };
            Lista.Add(pozycja);
            return pozycja;
        }
    }

    public class SuPozycja
    {
        internal object TowarId;
        public decimal IloscJm { get; set; }
        public string Jm { get; set; }
    }
}
