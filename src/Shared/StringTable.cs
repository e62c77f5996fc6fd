/*
 * Holds texts, file and XML names, format patterns and letter placeholders as parameterless
 * methods that return constants. Callers look strings up by method, so changing a returned value
 * changes every place that uses it. That includes the grid column lookups by name in FormGraf and
 * in the tests.
 */
namespace Shared
{
    // Texty programu: jedna konstanta na každý řetězec, který Form1 čte.
    public static class StringTable
    {
        public static string GetString1() { return ""; }
        public static string GetString2() { return "Segoe UI"; }
        /// <summary>
        /// Appended to the application startup path to form the settings file path, hence the
        /// leading slash.
        /// </summary>
        public static string GetString3() { return "/nastaveni.xml"; }
        public static string GetString4() { return "nastaveni"; }
        public static string GetString5() { return "tepl_max"; }
        public static string GetString6() { return "tepl_min"; }
        /// <summary>
        /// Name of the settings element that holds the keeper. The tests set it to GetString14 to
        /// switch the form to its alternative captions and summary texts.
        /// </summary>
        public static string GetString7() { return "skladnik"; }
        public static string GetString8() { return "odberatel1"; }
        public static string GetString9() { return "odberatel2"; }
        public static string GetString10() { return "odberatel3"; }
        public static string GetString11() { return "odberatel4"; }
        public static string GetString12() { return "odberatel5"; }
        /// <summary>
        /// Date pattern for the letter date box; the tests format today with it in the invariant
        /// culture.
        /// </summary>
        public static string GetString13() { return "dd.MM.yyyy"; }
        public static string GetString14() { return "Jan Novák"; }
        public static string GetString15() { return "Příjemce:"; }
        public static string GetString16() { return "Rozsah teplot:"; }
        public static string GetString17() { return "Datum:"; }
        public static string GetString18() { return "Otevřít záznam"; }
        public static string GetString19() { return "Napsat dopis"; }
        public static string GetString20() { return "Soubory CSV (*.csv)|*.csv|Všechny soubory (*.*)|*.*"; }
        /// <summary>
        /// Shown when a limit box does not hold a whole number; nothing is loaded then.
        /// </summary>
        public static string GetString21() { return "Mezní teploty musí být celá čísla."; }
        public static string GetString22() { return "Chyba"; }
        /// <summary>
        /// Column names of the daily grid: the date column, then the minimum and maximum of each
        /// temperature. FormGraf reads rows by the same names, so renaming one here changes both.
        /// </summary>
        public static string GetString23() { return "Datum"; }
        public static string GetString24() { return "Teplota 1"; }
        public static string GetString25() { return "Teplota 2"; }
        public static string GetString26() { return "Min. teplota 1"; }
        public static string GetString27() { return "Max. teplota 1"; }
        public static string GetString28() { return "Min. teplota 2"; }
        public static string GetString29() { return "Max. teplota 2"; }
        public static string GetString30() { return "dd.MM.yyyy"; }
        public static string GetString31() { return "dd.MM.yyyy"; }
        public static string GetString32() { return "Období: "; }
        public static string GetString33() { return " – "; }
        public static string GetString34() { return ""; }
        /// <summary>
        /// Summary formats take the value as {0} and the reading time as a DateTime in {1}, printed
        /// with day, month, year, hours and minutes.
        /// </summary>
        public static string GetString35() { return "Nejnižší teplota 1: {0} °C ({1:dd.MM.yyyy HH:mm})"; }
        public static string GetString36() { return "Nejvyšší teplota 1: {0} °C ({1:dd.MM.yyyy HH:mm})"; }
        /// <summary>
        /// Takes the lowest and highest second temperature as {0} and {1}.
        /// </summary>
        public static string GetString37() { return "Teplota 2: {0} až {1} °C"; }
        /// <summary>
        /// Alternative period and summary texts, used when the settings name the alternative
        /// keeper.
        /// </summary>
        public static string GetString38() { return "Záznam teplot od "; }
        public static string GetString39() { return " včetně"; }
        public static string GetString40() { return "Minimum: {0} °C dne {1:dd.MM.yyyy HH:mm}"; }
        public static string GetString41() { return "Maximum: {0} °C dne {1:dd.MM.yyyy HH:mm}"; }
        public static string GetString42() { return "Druhá teplota od {0} do {1} °C"; }
        public static string GetString43() { return " "; }
        public static string GetString44() { return "_"; }
        /// <summary>
        /// Shown when the letter button is pressed before any log is loaded.
        /// </summary>
        public static string GetString45() { return "Nejdříve načtěte soubor CSV."; }
        /// <summary>
        /// Template file name, looked up in the application base directory; GetString47 is shown
        /// when it is absent.
        /// </summary>
        public static string GetString46() { return "sablona.docx"; }
        public static string GetString47() { return "Šablona dopisu nebyla nalezena."; }
        /// <summary>
        /// Folder under the application base directory where letters are saved.
        /// </summary>
        public static string GetString48() { return "Dopisy"; }
        /// <summary>
        /// Letter file name: {0} is a DateTime printed down to seconds with dashes and underscores
        /// so it suits a file name. {1} follows an underscore, and in the tests it is built from
        /// the recipient.
        /// </summary>
        public static string GetString49() { return "{0:yyyy-MM-dd_HH-mm-ss}_{1}.docx"; }
        /// <summary>
        /// Bracketed placeholders in the letter template. The tests check that GetString110 is gone
        /// from the saved letter and that the recipient, summary, period and date texts appear in
        /// it.
        /// </summary>
        public static string GetString50() { return "[ODBERATEL]"; }
        public static string GetString51() { return "[MINIMUM]"; }
        public static string GetString52() { return "[MAXIMUM]"; }
        public static string GetString53() { return "[TEPLOTA2]"; }
        public static string GetString54() { return "[OBDOBI]"; }
        public static string GetString55() { return "[DATUM]"; }
        public static string GetString56() { return "20"; }
        /// <summary>
        /// Hex RGB color of out-of-limit values in the letter table; the tests compare a run's
        /// color value with it.
        /// </summary>
        public static string GetString57() { return "FF0000"; }
        /// <summary>
        /// Prefix of the message shown after a letter is saved.
        /// </summary>
        public static string GetString58() { return "Dopis byl uložen: "; }
        public static string GetString59() { return "Hotovo"; }
        public static string GetString60() { return "Segoe UI"; }
        public static string GetString61() { return "comboBox1"; }
        public static string GetString62() { return "button1"; }
        public static string GetString63() { return "Načíst CSV"; }
        public static string GetString64() { return "button2"; }
        public static string GetString65() { return "Vytvořit dopis"; }
        public static string GetString66() { return "label5"; }
        public static string GetString67() { return "label10"; }
        public static string GetString68() { return "dataGridView1"; }
        public static string GetString69() { return "label8"; }
        public static string GetString70() { return "Období"; }
        public static string GetString71() { return "textBox4"; }
        public static string GetString72() { return "label9"; }
        public static string GetString73() { return "Odběratel:"; }
        public static string GetString74() { return "label12"; }
        public static string GetString75() { return "Maximum"; }
        public static string GetString76() { return "label13"; }
        public static string GetString77() { return "Povolený rozsah teplot:"; }
        public static string GetString78() { return "label17"; }
        public static string GetString79() { return "Datum dopisu:"; }
        public static string GetString80() { return "textBox1"; }
        public static string GetString81() { return "textBox2"; }
        public static string GetString82() { return "label20"; }
        public static string GetString83() { return "až"; }
        public static string GetString84() { return "label23"; }
        public static string GetString85() { return "°C"; }
        /// <summary>
        /// Key in the WinForms resource naming pattern for a form's icon.
        /// </summary>
        public static string GetString86() { return "$this.Icon"; }
        public static string GetString87() { return "Form1"; }
        /// <summary>
        /// Title of the FormGraf chart window.
        /// </summary>
        public static string GetString88() { return "Teplota ve skladech"; }
        public static string GetString110() { return "[TABULKA]"; }
        /// <summary>
        /// Shown when a log has no line that yields a reading, so nothing is loaded.
        /// </summary>
        public static string GetString111() { return "Soubor neobsahuje žádný platný záznam teplot."; }
    }
}
