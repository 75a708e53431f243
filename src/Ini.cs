/*
 * Keeps the program's settings in an INI file through the Windows profile-string API. The
 * constructors fix the file path and immediately load every field with Wczytaj, and Zapisz writes
 * them all back under the sections "Polaczenie MsSQL" and "Inne". Every value is stored as text,
 * and typed reads go through the Int, String and Bool helpers, which turn a missing key into 0, an
 * empty string or false. The password field alone passes through Szyfruj before writing and
 * Deszyfruj after reading, which Base64-encode and decode its UTF-8 bytes.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;
using System.Windows.Forms;

namespace ZmianaKategoriiDokumentow
{
    public class Ini
    {
        #region Pola
        /// <summary>
        /// Full path of the INI file, set once by a constructor and used by every read and write.
        /// </summary>
        string sciezka;
        public string MsSqlSerwer;
        public string MsSqlBaza;
        public string MsSqlUzytkownik;
        public string MsSqlHaslo;
        public bool MsSqlAutentykacja;
        public string Katalog;
        public string Typy;
        public int OstatnioZalogowany;
        #endregion
        #region Win API
        [DllImport("kernel32")]
        static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        [DllImport("kernel32")]
        static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);
        #endregion
        #region Metody
        public void Zapisz()
        {
            ZapiszWartosc("Polaczenie MsSQL", "MsSqlSerwer", MsSqlSerwer);
            ZapiszWartosc("Polaczenie MsSQL", "MsSqlBaza", MsSqlBaza);
            ZapiszWartosc("Polaczenie MsSQL", "MsSqlUzytkownik", MsSqlUzytkownik);
            // Szyfruj throws if MsSqlHaslo is null, so the password must be at least an empty
            // string, which is how Wczytaj leaves it when the key is missing.
            ZapiszWartosc("Polaczenie MsSQL", "MsSqlHaslo", Szyfruj(MsSqlHaslo));
            // bool.ToString writes True or False, which Convert.ToBoolean in Bool reads back.
            ZapiszWartosc("Polaczenie MsSQL", "MsSqlAutentykacja", MsSqlAutentykacja);
            ZapiszWartosc("Inne", "Katalog", Katalog);
            ZapiszWartosc("Inne", "Typy", Typy);
            ZapiszWartosc("Inne", "OstatnioZalogowany", OstatnioZalogowany);
        }
        public void Wczytaj()
        {
            MsSqlSerwer = String("Polaczenie MsSQL", "MsSqlSerwer");
            MsSqlBaza = String("Polaczenie MsSQL", "MsSqlBaza");
            MsSqlUzytkownik = String("Polaczenie MsSQL", "MsSqlUzytkownik");
            MsSqlHaslo = Deszyfruj(String("Polaczenie MsSQL", "MsSqlHaslo"));
            MsSqlAutentykacja = Bool("Polaczenie MsSQL", "MsSqlAutentykacja");
            Katalog = String("Inne", "Katalog");
            Typy = String("Inne", "Typy");
            OstatnioZalogowany = Int("Inne", "OstatnioZalogowany");
        }
        public Ini(string _sciezka)
        {
            sciezka = _sciezka;
            Wczytaj();
        }
        public Ini()
        {
            // KatalogZapis already ends with a backslash, so the file lands directly inside the
            // per-product folder.
            sciezka = KatalogZapis + "/Ustawienia.ini";
            Wczytaj();
        }
        static public string KatalogZapis
        {
            get
            {
                // Resolves to the machine-wide application data folder plus MITEFEN and the
                // product name. The folder is created on first use so that later writes have
                // somewhere to go.
                var sciezka = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), $@"MITEFEN\{Application.ProductName}");

                if (!Directory.Exists(sciezka))
                    Directory.CreateDirectory(sciezka);
                if (!sciezka.EndsWith(@"\"))
                    sciezka = sciezka + @"\";

                return sciezka;
            }
        }
        public void ZapiszWartosc(string Section, string Key, object Value)
        {
            // Value must not be null, since ToString is called on it.
            WritePrivateProfileString(Section, Key, Value.ToString(), sciezka);
        }
        public string WczytajWartosc(string Section, string Key)
        {
            StringBuilder temp = new StringBuilder(255);
            // A missing key yields the empty default, and the 255-character buffer cuts off longer
            // values.
            GetPrivateProfileString(Section, Key, "", temp, 255, sciezka);
            return temp.ToString();
        }
        private int Int(string sekcja, string opcja)
        {
            // Reads the key twice, and a non-numeric value makes Convert.ToInt32 throw a
            // FormatException.
            if (WczytajWartosc(sekcja, opcja).Equals(""))
                return 0;
            else
                return Convert.ToInt32(WczytajWartosc(sekcja, opcja));
        }
        private string String(string sekcja, string opcja)
        {
            return WczytajWartosc(sekcja, opcja);
        }
        private bool Bool(string sekcja, string opcja)
        {
            if (WczytajWartosc(sekcja, opcja).Equals(""))
                return false;
            else
                return Convert.ToBoolean(WczytajWartosc(sekcja, opcja));
        }

        public static string Szyfruj(string tekst)
        {
            try
            {
                byte[] buf = System.Text.Encoding.UTF8.GetBytes(tekst);
                return System.Convert.ToBase64String(buf);
            }
            catch (Exception e)
            {
                throw (new Exception("Error in base64Encode" + e.Message));
            }
        }

        public static string Deszyfruj(string tekst)
        {
            try
            {
                // Set up a Decoder for UTF-8
                System.Text.UTF8Encoding utf8Encoder = new System.Text.UTF8Encoding();
                System.Text.Decoder utf8Decode = utf8Encoder.GetDecoder();


                // This is our base64 string
                byte[] todecode_byte = System.Convert.FromBase64String(tekst);
                // An empty input decodes to an empty byte array, so a missing password comes back
                // as an empty string.
                int charCount = utf8Decode.GetCharCount(todecode_byte, 0, todecode_byte.Length);

                // Create an array of chars to put the decoded string into.
                char[] decoded_char = new char[charCount];

                // Do the actual decode.
                utf8Decode.GetChars(todecode_byte, 0, todecode_byte.Length, decoded_char, 0);

                // Put it in a string.
                return new String(decoded_char);
            }
            catch (Exception e)
            {
                throw (new Exception("Error in base64Decode" + e.Message));
            }
        }
        #endregion
    }
}
