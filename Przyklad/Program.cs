/*
 * Saves settings from the command line when exactly eight arguments are given, then loads them
 * back through a fresh Ini and prints them one per line. After that it lists the section names of
 * the report that CachedWydruk builds. The arguments must come in this order: server, database,
 * user, password, authentication flag, directory, types and last logged-in number.
 */
using System;
using CrystalDecisions.ReportSource;
using CrystalDecisions.CrystalReports.Engine;

namespace ZmianaKategoriiDokumentow
{
    class Program
    {
        static void Main(string[] args)
        {
            // With any other number of arguments nothing is saved. args[4] must parse as a Boolean
            // and args[7] as an Int32, or Convert throws before Zapisz runs.
            if (args.Length == 8)
            {
                Ini ini = new Ini();
                ini.MsSqlSerwer = args[0];
                ini.MsSqlBaza = args[1];
                ini.MsSqlUzytkownik = args[2];
                ini.MsSqlHaslo = args[3];
                ini.MsSqlAutentykacja = Convert.ToBoolean(args[4]);
                ini.Katalog = args[5];
                ini.Typy = args[6];
                ini.OstatnioZalogowany = Convert.ToInt32(args[7]);
                ini.Zapisz();
            }

            Ini wczytane = new Ini();
            Console.WriteLine(Ini.KatalogZapis);
            // The params object overload of string.Join turns the Boolean and the integer into
            // text.
            Console.WriteLine(string.Join(Environment.NewLine, wczytane.MsSqlSerwer, wczytane.MsSqlBaza, wczytane.MsSqlUzytkownik, wczytane.MsSqlHaslo,
                wczytane.MsSqlAutentykacja, wczytane.Katalog, wczytane.Typy, wczytane.OstatnioZalogowany));

            ICachedReport zrodlo = new CachedWydruk();
            ReportDocument raport = zrodlo.CreateReport();
            foreach (Section sekcja in raport.ReportDefinition.Sections)
                Console.WriteLine(sekcja.Name);
        }
    }
}
