/*
 * xUnit tests for two behaviours. CachedWydruk must yield a Wydruk whose five sections have fixed
 * names, and Ini must round-trip its eight settings through a file. They also check that the
 * password is stored in encoded form and that missing or empty values fall back to defaults.
 */
using System;
using System.IO;
using CrystalDecisions.ReportSource;
using Xunit;

namespace ZmianaKategoriiDokumentow
{
    public class WydrukTesty
    {
        [Fact]
        public void CachedWydrukTworzyWydrukZPiecioSekcjamiRaportu()
        {
            ICachedReport zrodlo = new CachedWydruk();
            Wydruk wydruk = Assert.IsType<Wydruk>(zrodlo.CreateReport());

            // The expected order puts the report footer at Section4 and the page footer at
            // Section5.
            Assert.Equal(new[] { "ReportHeaderSection1", "PageHeaderSection1", "DetailSection1", "ReportFooterSection1", "PageFooterSection1" },
                new[] { wydruk.Section1.Name, wydruk.Section2.Name, wydruk.Section3.Name, wydruk.Section4.Name, wydruk.Section5.Name });
        }
    }

    public class IniTesty
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so every test gets its own random file and
        /// no test sees another's data.
        /// </summary>
        string sciezka = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ini");

        [Fact]
        public void ZapisaneUstawieniaWracajaPoWczytaniu()
        {
            new Ini(sciezka) { MsSqlSerwer = "serwer\\SQL", MsSqlBaza = "Baza", MsSqlUzytkownik = "sa", MsSqlHaslo = "tajne hasło",
                MsSqlAutentykacja = true, Katalog = "C:\\Dokumenty", Typy = "FV;PA", OstatnioZalogowany = 7 }.Zapisz();

            Ini ini = new Ini(sciezka);
            Assert.Equal(new object[] { "serwer\\SQL", "Baza", "sa", "tajne hasło", true, "C:\\Dokumenty", "FV;PA", 7 },
                new object[] { ini.MsSqlSerwer, ini.MsSqlBaza, ini.MsSqlUzytkownik, ini.MsSqlHaslo, ini.MsSqlAutentykacja, ini.Katalog, ini.Typy, ini.OstatnioZalogowany });
            string plik = File.ReadAllText(sciezka);
            // The password is written only in the form Ini.Szyfruj produces, so no part of the
            // plain text may appear anywhere in the file.
            Assert.Contains("MsSqlHaslo=" + Ini.Szyfruj("tajne hasło"), plik);
            Assert.DoesNotContain("tajne", plik);
        }

        /// <summary>
        /// The null case leaves the file missing, and the other case has keys that are present but
        /// empty; both must give empty strings, false and 0.
        /// </summary>
        [Theory]
        [InlineData(null)]
        [InlineData("[Polaczenie MsSQL]\nMsSqlSerwer=\nMsSqlHaslo=\nMsSqlAutentykacja=\n[Inne]\nKatalog=\nOstatnioZalogowany=\n")]
        public void BrakPlikuLubPustaWartoscDajeWartosciDomyslne(string tresc)
        {
            if (tresc != null)
                File.WriteAllText(sciezka, tresc);

            Ini ini = new Ini(sciezka);
            Assert.Equal(new object[] { "", "", "", "", false, "", "", 0 },
                new object[] { ini.MsSqlSerwer, ini.MsSqlBaza, ini.MsSqlUzytkownik, ini.MsSqlHaslo, ini.MsSqlAutentykacja, ini.Katalog, ini.Typy, ini.OstatnioZalogowany });
        }

        [Fact]
        public void HasloNieBase64DajeBladDekodowania()
        {
            // A password that is not base64 fails when the Ini is constructed, so it is never
            // returned as plain text.
            File.WriteAllText(sciezka, "[Polaczenie MsSQL]\nMsSqlHaslo=tajne hasło\n");

            Exception blad = Assert.Throws<Exception>(() => new Ini(sciezka));
            Assert.StartsWith("Error in base64Decode", blad.Message);
        }
    }
}
