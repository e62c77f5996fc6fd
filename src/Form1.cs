/*
 * Loads a temperature log from a CSV file, reduces it to daily minimum and maximum values, shows
 * them in a grid with out-of-limit values marked, and fills a Word template with the result.
 * Form1_Load reads two limits, a keeper name and five recipient names from an XML settings file.
 * NacistCsv is reached by the open button or by dropping a file on the window. It parses the log,
 * rebuilds the shared dataTable and the summary labels, and opens FormGraf when any day is out of
 * range. Generate_wordreport, behind the second button, needs that dataTable and copies the
 * labels' current text into the letter, marking values against the integer limits parsed at the
 * last load.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

using System.ComponentModel;
using Shared;
using Support;

using Color = DocumentFormat.OpenXml.Wordprocessing.Color;
using Font = System.Drawing.Font;
using Label = System.Windows.Forms.Label;
using Text = DocumentFormat.OpenXml.Wordprocessing.Text;

namespace MR_Teplota_ve_skladech
{
    public class Form1 : Form
    {


        public Form1()
        {
            InitializeComponent();
            // Overrides the grid fonts set in InitializeComponent, so cells use size 12 and
            // headers size 11 bold in this family.
            dataGridView1.DefaultCellStyle.Font = new Font(StringTable.GetString2(), 12);
            dataGridView1.ColumnHeadersDefaultCellStyle.Font = new Font(StringTable.GetString2(), 11, FontStyle.Bold);


            // Povolit drag & drop nad Form1
            this.AllowDrop = true;
            // A dropped file is loaded exactly as one picked in the open dialog; the drop is only
            // raised when DragEnter has set an effect.
            this.DragEnter += Form1_DragEnter;
            this.DragDrop += Form1_DragDrop;
        }

        // Akceptovat jen soubory
        private void Form1_DragEnter(object sender, DragEventArgs e)
        {
            // Anything other than a file list leaves the effect at None, so the form refuses the
            // drop and Form1_DragDrop is not raised for it.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
        }

        // Když pustíš soubor na okno, načti ho
        private void Form1_DragDrop(object sender, DragEventArgs e)
        {
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
            // Only the first of several dropped files is loaded, and its extension isn't checked,
            // so any file goes through the CSV parser.
            if (files.Length > 0)
                NacistCsv(files[0]);
        }



        private void Form1_Load(object sender, EventArgs e)
        {

            // The settings file is found relative to the executable's folder. It must exist and
            // hold the element found below with all eight children, since each value is read
            // without a null check and a missing one throws here during Load.
            var doc = XDocument.Load(Application.StartupPath + StringTable.GetString3());
            var sett = doc.Descendants(StringTable.GetString4()).FirstOrDefault();


            tepl_max = sett.Element(StringTable.GetString5()).Value;
            tepl_min = sett.Element(StringTable.GetString6()).Value;
            skladnik = sett.Element(StringTable.GetString7()).Value;
            odberatel1 = sett.Element(StringTable.GetString8()).Value;
            odberatel2 = sett.Element(StringTable.GetString9()).Value;
            odberatel3 = sett.Element(StringTable.GetString10()).Value;
            odberatel4 = sett.Element(StringTable.GetString11()).Value;
            odberatel5 = sett.Element(StringTable.GetString12()).Value;



            // Pre-fills the date box with today's date; the user may edit it, and its text at
            // report time is what goes into the letter.
            textBox4.Text = DateTime.Today.ToString(StringTable.GetString13(), CultureInfo.InvariantCulture);

            // The summary labels stay hidden until a file has been loaded, since they have nothing
            // to show before then.
            label8.Visible = false;
            label5.Visible = false;
            label12.Visible = false;
            label10.Visible = false;



            // The limits are only shown here; NacistCsv turns the boxes' text into numbers at each
            // load, so the user can change them first.
            textBox2.Text = tepl_max;
            textBox1.Text = tepl_min;



            // For this one keeper value the form switches to alternative captions; NacistCsv
            // repeats the same check for the summary wording.
            if (skladnik == StringTable.GetString14())
            {
                label9.Text = StringTable.GetString15();
                label13.Text = StringTable.GetString16();

                label17.Text = StringTable.GetString17();

                button1.Text = StringTable.GetString18();
                button2.Text = StringTable.GetString19();


            }


            // Always five entries, so index 1 below is valid and preselects the second recipient.
            comboBox1.Items.AddRange(new object[] {
                    this.odberatel1,
                    this.odberatel2,
                    this.odberatel3,
                    this.odberatel4,
                    this.odberatel5
            });

            comboBox1.SelectedIndex = 1;

    }

        private void button1_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = StringTable.GetString20();
                // Cancelling the dialog leaves the current grid and data untouched.
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                    NacistCsv(openFileDialog.FileName);
            }
        }


        /// <summary>
        /// Each successful call replaces the grid, the labels and dataTable with the new file's
        /// summary; invalid limits or a file without any valid line stop it early.
        /// </summary>
        private void NacistCsv(string fullFilename)
        {
            //----- Zkus převést textové hodnoty min. a max. teploty do int
            try
            {
                // Both limits must be whole numbers: text such as 7.5 or an empty box throws
                // FormatException, which shows the error and stops before any label or grid
                // changes.
                tepl_max_int = Convert.ToInt32(textBox2.Text);
                tepl_min_int = Convert.ToInt32(textBox1.Text);
            }
            catch
            {
                MessageBox.Show(StringTable.GetString21(), StringTable.GetString22(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            //-----



            label8.Visible = true;
            label5.Visible = true;
            label12.Visible = true;
            label10.Visible = true;

            // Colours are reset to black on every load so red marks from an earlier file don't
            // carry over; the marking loop below turns them red again as needed.
            label12.ForeColor = System.Drawing.Color.Black;
            label5.ForeColor = System.Drawing.Color.Black;

            csvfilename = fullFilename;

            // The whole file is read into memory at once as UTF-8.
            string[] lines = File.ReadAllLines(fullFilename, Encoding.UTF8);
            DataTable dt = new DataTable();

            // Collects the calendar date of each accepted reading; the earliest and latest give
            // the period shown in label8.
            List<DateTime> allDates = new List<DateTime>();


            // Raw readings: time, then the first and the second temperature. The first temperature
            // drives the overall extremes and the red marking; the second is only summarised.
            dt.Columns.Add(StringTable.GetString23(), typeof(DateTime));
            dt.Columns.Add(StringTable.GetString24(), typeof(double));
            dt.Columns.Add(StringTable.GetString25(), typeof(double));


            // Přeskoč první a poslední řádek (poslední někdy není úplně kompletní)
            foreach (string line in lines.Skip(1).Take(lines.Length - 2))
            {
                // Field 0 is the time, fields 1 and 3 are the two temperatures, and field 2 is
                // ignored.
                var parts = line.Split(',');
                // The time is parsed with the current culture, while the temperatures below use
                // the invariant culture. A line with fewer than four fields, or whose time or
                // temperatures don't parse, is dropped silently.
                if (parts.Length > 3 && DateTime.TryParse(parts[0], out DateTime time)) // čas je v prvním sloupci
                 {
                    // The invariant culture makes a dot the decimal separator whatever the
                    // machine's regional settings are.
                    if (double.TryParse(parts[1], System.Globalization.NumberStyles.Any, CultureInfo.InvariantCulture, out double tempFrio) &&
                        double.TryParse(parts[3], System.Globalization.NumberStyles.Any, CultureInfo.InvariantCulture, out double tempKola))
                    {
                            // A row is stored only when the time and both temperatures parse, so
                            // dt and allDates always grow together.
                            dt.Rows.Add(time, tempFrio, tempKola);
                            allDates.Add(time.Date);
                    }
                }
            }

            // Bez jediného platného řádku není co zobrazit
            if (dt.Rows.Count == 0)
            {
                // Returning here keeps the previous grid and dataTable, though the labels were
                // already made visible above.
                MessageBox.Show(StringTable.GetString111(), StringTable.GetString22(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

                // Najdi nejnižší teplotu
                var minStudena = dt.AsEnumerable().OrderBy(r => (double)r[StringTable.GetString24()]).First();

                // Najdi nejvyšší teplotu
                var maxStudena = dt.AsEnumerable().OrderByDescending(r => (double)r[StringTable.GetString24()]).First();

            // OrderBy is stable, so when several readings share the lowest or highest first
            // temperature, the earliest one in file order supplies the time shown in the labels.
            DateTime timeMin = (DateTime)minStudena[StringTable.GetString23()];
                DateTime timeMax = (DateTime)maxStudena[StringTable.GetString23()];

                // Seskupí dny a najdi min a max pro každý den
                var denniMinMax = dt.AsEnumerable()
                          .GroupBy(r => ((DateTime)r[StringTable.GetString23()]).Date)  // seskupit podle .Date
                          .Select(g => new
                          {
                              Datum = g.Key,
                              MinStudena = g.Min(r => (double)r[StringTable.GetString24()]),
                              MaxStudena = g.Max(r => (double)r[StringTable.GetString24()]),
                              MinLid = g.Min(r => (double)r[StringTable.GetString25()]),
                              MaxLid = g.Max(r => (double)r[StringTable.GetString25()])
                          }).ToList();

                // Vytvoř nový DataTable
                dataTable = new DataTable();
                // These columns get no type, so they hold strings; each day's doubles are stored
                // as text, which is why the marking code and IsOutOfRange parse them back.
                dataTable.Columns.Add(StringTable.GetString23());
                dataTable.Columns.Add(StringTable.GetString26());
                dataTable.Columns.Add(StringTable.GetString27());
                dataTable.Columns.Add(StringTable.GetString28());
                dataTable.Columns.Add(StringTable.GetString29());

                // One row per calendar day, in the order days first occur in the file: readings of
                // 3.1 and 5.4 on the same day become a row with minimum 3.1 and maximum 5.4 for
                // the first temperature, and likewise for the second.
                foreach (var den in denniMinMax)
                {
                    dataTable.Rows.Add(
                        den.Datum.ToString(StringTable.GetString30()),
                        den.MinStudena,
                        den.MaxStudena,
                        den.MinLid,
                        den.MaxLid
                    );
                }

                // Nastav DataGridView
                dataGridView1.DataSource = dataTable;

            // Projdi řádky a obarvi hodnoty mimo povolený rozsah
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                // Only the daily maximum of the first temperature is checked against the upper
                // limit and only its daily minimum against the lower one. The comparisons are
                // strict: with an upper limit of 8, a maximum of 8 stays black and 8.1 turns red.
                // The second temperature's columns are never marked.
                if (row.Cells[StringTable.GetString27()].Value != null &&
                    double.TryParse(row.Cells[StringTable.GetString27()].Value.ToString(), out double value) &&
                    value > tepl_max_int)
                    {

                        // Obarvi buňku
                        row.Cells[StringTable.GetString27()].Style.ForeColor = System.Drawing.Color.Red;

                        // Tučné a větší písmo
                        row.Cells[StringTable.GetString27()].Style.Font = new Font(StringTable.GetString2(), 13, FontStyle.Bold);
                    // label12 shows the overall maximum, so it turns red as soon as any one day
                    // exceeds the limit.
                    label12.ForeColor = System.Drawing.Color.Red;
                    }
                    // Sloupec s minimy – červeně pod minimální teplotou
                    if (row.Cells[StringTable.GetString26()].Value != null &&
                    double.TryParse(row.Cells[StringTable.GetString26()].Value.ToString(), out double value2) &&
                    value2 < tepl_min_int)
                    {
                        // Obarvi buňku
                        row.Cells[StringTable.GetString26()].Style.ForeColor = System.Drawing.Color.Red;

                        // Tučné a větší písmo
                        row.Cells[StringTable.GetString26()].Style.Font = new Font(StringTable.GetString2(), 13, FontStyle.Bold);
                    // Likewise label5, which shows the overall minimum, turns red when any day
                    // falls below the lower limit.
                    label5.ForeColor = System.Drawing.Color.Red;
                    }

            }

            // Pokud teploty překročily určenou hodnotu, otevře okno Graf
            if (dataTable.AsEnumerable().Any(row => IsOutOfRange(row)))
            {
                // Vytvoření a zobrazení grafu
                FormGraf graf = new FormGraf(dataTable, tepl_max_int, tepl_min_int, skladnik);
                // Show opens the chart without blocking, so every load that finds an out-of-range
                // day opens another window, each given the current dataTable and limits.
                graf.Show();
            }

            // Zde se spočítají min a max teploty za celé období
            var teplotyFrio = dt.AsEnumerable().Select(row => (double)row[StringTable.GetString24()]);
            // Over all readings, the first temperature's extremes equal the values of the rows
            // chosen above, so each label's value and time belong together.
            var teplotyKola = dt.AsEnumerable().Select(row => (double)row[StringTable.GetString25()]);
            // allDates can't be empty here: it gained an entry with every row, and the no-data
            // check has already returned for an empty table.
            string fromDate = allDates.Min().ToString(StringTable.GetString31(), CultureInfo.InvariantCulture);
            string toDate = allDates.Max().ToString(StringTable.GetString31(), CultureInfo.InvariantCulture);

            label8.Text = StringTable.GetString32() + fromDate + StringTable.GetString33() + toDate + StringTable.GetString34();
            // label5 and label12 receive a value and the time of that reading as format arguments;
            // label10 gets the second temperature's overall minimum and maximum.
            label5.Text = string.Format(StringTable.GetString35(), teplotyFrio.Min(), timeMin);
            label12.Text = string.Format(StringTable.GetString36(), teplotyFrio.Max(), timeMax);
            label10.Text = string.Format(StringTable.GetString37(), teplotyKola.Min(), teplotyKola.Max());

            // Změna textů pro teploty pro jiného skladníka
            if (skladnik == StringTable.GetString14())
            {
                // Same values, alternative wording for this keeper; these overwrite the texts just
                // set, and the report later copies whichever text is current.
                label8.Text = StringTable.GetString38() + fromDate + StringTable.GetString33() + toDate + StringTable.GetString39();

                label5.Text = string.Format(StringTable.GetString40(), teplotyFrio.Min(), timeMin);
                label12.Text = string.Format(StringTable.GetString41(), teplotyFrio.Max(), timeMax);
                label10.Text = string.Format(StringTable.GetString42(), teplotyKola.Min(), teplotyKola.Max());
            }
        }


        // Generace dopisu s tabulkou denních teplot a souhrnem za období
        private void button2_Click(object sender, EventArgs e)
        {
            string dopis = textBox4.Text;
            // The combo box is editable, so the recipient is its text: a chosen item or one typed
            // in.
            string odberatel = comboBox1.Text;

            // Nothing is checked here; Generate_wordreport itself stops with a message before any
            // file has been loaded.
            Generate_wordreport(odberatel, dopis);
        }


        // Odstraní diakritiku a nahradí nepovolené znaky pro název souboru (/ \ : * ? " < > |)
        static string CleanFileName(string fileName)
        {
            // FormD splits an accented letter into a base letter and combining marks; dropping the
            // NonSpacingMark characters and recomposing removes the accents, so Č becomes C.
            string decomposed = fileName.Normalize(NormalizationForm.FormD);
            StringBuilder sb = new StringBuilder();

            foreach (char c in decomposed)
            {
                if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
                    sb.Append(c);
            }

            // After the accents are gone, one more substring is swapped, and then every character
            // Path.GetInvalidFileNameChars lists is replaced, so the result can go into a file
            // name.
            string cleanName = sb.ToString().Normalize(NormalizationForm.FormC).Replace(StringTable.GetString43(), StringTable.GetString44());

            foreach (char c in Path.GetInvalidFileNameChars())
                cleanName = cleanName.Replace(c.ToString(), StringTable.GetString1());

            return cleanName;
        }

        /// <summary>
        /// Works on a copy of the template, never on the template itself, and reports the path of
        /// the saved copy.
        /// </summary>
        private void Generate_wordreport(string odberatel, string dopis)
        {

            // The report needs the daily table built by NacistCsv; before the first successful
            // load it is null.
            if (dataTable == null || dataTable.Rows.Count == 0)
                {
                    MessageBox.Show(StringTable.GetString45());
                    return;
                }

                // Cesta k šabloně
                string templatePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, StringTable.GetString46());
                // The template must sit next to the executable; without it no file is created.
                if (!File.Exists(templatePath))
                {
                    MessageBox.Show(StringTable.GetString47());
                    return;
                }

                // Složka pro ukládání nových souborů
                string OutputName = CleanFileName(odberatel);
                string vystupniSlozka = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, StringTable.GetString48());
                // CreateDirectory does nothing when the folder already exists, so it runs on every
                // report. The file name combines the current time and the cleaned recipient, and
                // the copy below overwrites any existing file of that name.
                Directory.CreateDirectory(vystupniSlozka);

                // Název výstupního souboru
                string outputPath = Path.Combine(vystupniSlozka, string.Format(StringTable.GetString49(), DateTime.Now, OutputName));

                // Vytvoření kopie šablony
                File.Copy(templatePath, outputPath, true);

                // Otevření kopie pro zápis
                using (WordprocessingDocument doc = WordprocessingDocument.Open(outputPath, true))
                {
                    // Tělo dokumentu
                    Body body = doc.MainDocumentPart.Document.Body;


                    // Nahrazení zástupných textů v dopise
                    // The summary text is taken from the labels as they are now. The letter
                    // therefore carries the last loaded file and the alternative wording for the
                    // second warehouse keeper.
                    foreach (var text in body.Descendants<Text>())
                    {
                        // Replacement works within each Text element, so a placeholder in the
                        // template must lie within a single run; one split across runs by
                        // formatting is not found. The recipient comes from the combo box text and
                        // the date from textBox4.
                        if (text.Text.Contains(StringTable.GetString50()))
                        {
                            text.Text = text.Text.Replace(StringTable.GetString50(), odberatel);
                        }
                        if (text.Text.Contains(StringTable.GetString51()))
                        {
                            text.Text = text.Text.Replace(StringTable.GetString51(), label5.Text);
                        }
                        if (text.Text.Contains(StringTable.GetString52()))
                        {
                            text.Text = text.Text.Replace(StringTable.GetString52(), label12.Text);
                        }
                        if (text.Text.Contains(StringTable.GetString53()))
                        {
                            text.Text = text.Text.Replace(StringTable.GetString53(), label10.Text);
                        }
                        if (text.Text.Contains(StringTable.GetString54()))
                        {
                            text.Text = text.Text.Replace(StringTable.GetString54(), label8.Text);
                        }
                        if (text.Text.Contains(StringTable.GetString55()))
                        {
                            text.Text = text.Text.Replace(StringTable.GetString55(), textBox4.Text);
                        }
                    }

                    // Najdi odstavec, na jehož místo přijde tabulka
                    Paragraph firstParagraph = body.Descendants<Paragraph>().FirstOrDefault(p => p.InnerText.Contains(StringTable.GetString110()));

                    // === 1) Vytvořit tabulku ===
                    if (firstParagraph != null)
                    {
                        // The table replaces the placeholder paragraph; when no paragraph contains
                        // that placeholder, the letter is still saved with its text replaced but
                        // without a table.
                        Table tab = new Table();

                        // === Styl tabulky ===

                        TableProperties tblProps = new TableProperties(new TableJustification()
                        {
                            Val = TableRowAlignmentValues.Center
                        },
                    new TableBorders(
                            new TopBorder { Val = BorderValues.Single, Size = 4 },
                            new BottomBorder { Val = BorderValues.Single, Size = 4 },
                            new LeftBorder { Val = BorderValues.Single, Size = 4 },
                            new RightBorder { Val = BorderValues.Single, Size = 4 },
                            new InsideHorizontalBorder { Val = BorderValues.Single, Size = 4 },
                            new InsideVerticalBorder { Val = BorderValues.Single, Size = 4 }
                        )
                    );




                        // Table properties go in first because WordprocessingML expects them
                        // before the rows. Border sizes are in eighths of a point, so 4 gives
                        // half-point lines.
                        tab.AppendChild(tblProps);

                        // === Vytvoření řádku hlaviček ===
                        TableRow headerRow = new TableRow();


                        // Procházení sloupců = hlavičky tabulky v dopise
                        foreach (DataColumn col in dataTable.Columns)
                        {
                            // FontSize is given as text in half-points; header and data cells use
                            // the same value.
                            RunProperties runPropsHeader = new RunProperties(
                                new FontSize() { Val = StringTable.GetString56() }
                            );

                            ParagraphProperties paraPropsHeader = new ParagraphProperties(
                                new Justification() { Val = JustificationValues.Center }
                            );

                            Run runHeader = new Run(
                                runPropsHeader,
                                new Text(col.ColumnName)
                            );

                            // Header cells carry the dataTable column names, the same ones the
                            // grid shows.
                            Paragraph paraHeader = new Paragraph(paraPropsHeader, runHeader);
                            TableCell cell = new TableCell(paraHeader);

                            headerRow.Append(cell);
                        }


                        // Přidej řádek do tabulky
                        tab.Append(headerRow);





                        // ===  Vložení řádků s daty teplot ===
                        foreach (DataRow dataRow in dataTable.Rows)
                        {
                            TableRow dataTableRow = new TableRow();

                            // ItemArray indices line up with dataTable.Columns, which lets the
                            // column-name checks below find the daily minimum and maximum columns.
                            for (int i = 0; i < dataRow.ItemArray.Length; i++)
                            {
                                // The values are already strings, so the letter shows the same
                                // text as the grid. The marking follows the grid's strict rules,
                                // using the limits parsed at the last load, not the boxes' current
                                // text.
                                string text = dataRow.ItemArray[i].ToString();

                                // Nastavení velikosti a centrování
                                RunProperties runProps = new RunProperties(
                                    new FontSize() { Val = StringTable.GetString56() }
                                );

                                // === Obarvení teplot mimo povolený rozsah

                                if (dataTable.Columns[i].ColumnName == StringTable.GetString27() && double.TryParse(text, out double max) && max > tepl_max_int)
                                {
                                    runProps.Append(new Color() { Val = StringTable.GetString57() }); // červená
                                    runProps.Append(new Bold());
                                }

                                if (dataTable.Columns[i].ColumnName == StringTable.GetString26() && double.TryParse(text, out double min) && min < tepl_min_int)
                                {
                                    runProps.Append(new Color() { Val = StringTable.GetString57() }); // červená
                                    runProps.Append(new Bold());
                                }

                                //-----

                                ParagraphProperties paraProps = new ParagraphProperties(
                                    new Justification() { Val = JustificationValues.Center }
                                );

                                Run run = new Run(runProps, new Text(text));
                                Paragraph para = new Paragraph(paraProps, run);

                                TableCell cell = new TableCell(para);
                                dataTableRow.Append(cell);
                            }

                            tab.Append(dataTableRow);
                        }








                        // === 2) Vložit tabulku do dokumentu ===
                        body.InsertBefore(tab, firstParagraph);
                        // The placeholder paragraph must be a direct child of the body, because
                        // the table was inserted before it as a body element; removing it then
                        // leaves the table in its place.
                        firstParagraph.Remove(); // smaž odstavec se zástupným textem
                    }

                    // Ulož dokument
                    doc.MainDocumentPart.Document.Save();
                }

                // The using block has closed the package by now, so the reported file is complete
                // on disk.
                MessageBox.Show(StringTable.GetString58() + outputPath, StringTable.GetString59(), MessageBoxButtons.OK, MessageBoxIcon.Information);

        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true, that is, from Dispose rather
            // than from the finalizer.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls. The bottom controls are anchored so they keep to the
        /// lower edge when the window is resized, and the grid is anchored on all sides to fill the
        /// remaining space. Only the two buttons and Load get handlers here; drag and drop is wired
        /// in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            var dataGridViewCellStyle1 = new DataGridViewCellStyle();
            var dataGridViewCellStyle2 = new DataGridViewCellStyle();

            var resources = new ComponentResourceManager(typeof(Form1));
            comboBox1 = new ComboBox();
            button1 = new Button();
            button2 = new Button();
            label5 = new Label();
            label10 = new Label();
            dataGridView1 = new DataGridView();
            label8 = new Label();
            textBox4 = new TextBox();
            label9 = new Label();
            label12 = new Label();
            label13 = new Label();
            label17 = new Label();
            textBox1 = new TextBox();
            textBox2 = new TextBox();
            label20 = new Label();
            label23 = new Label();

            ((ISupportInitialize)dataGridView1).BeginInit();
            SuspendLayout();


            comboBox1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            comboBox1.Font = new Font(StringTable.GetString60(), 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            comboBox1.FormattingEnabled = true;
            comboBox1.Location = new Point(12, 464);
            comboBox1.Margin = new Padding(3, 2, 3, 2);
            comboBox1.Name = StringTable.GetString61();
            comboBox1.Size = new Size(271, 33);
            comboBox1.TabIndex = 1;


            button1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            button1.FlatStyle = FlatStyle.System;
            button1.Font = new Font(StringTable.GetString60(), 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            button1.Location = new Point(12, 498);
            button1.Margin = new Padding(3, 2, 3, 2);
            button1.Name = StringTable.GetString62();
            button1.Size = new Size(139, 107);
            button1.TabIndex = 0;
            button1.Text = StringTable.GetString63();
            button1.UseVisualStyleBackColor = true;
            button1.Click += button1_Click;

            button2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            button2.Font = new Font(StringTable.GetString60(), 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            button2.Location = new Point(974, 498);
            button2.Margin = new Padding(3, 2, 3, 2);
            button2.Name = StringTable.GetString64();
            button2.Padding = new Padding(7, 6, 7, 6);
            button2.Size = new Size(181, 107);
            button2.TabIndex = 2;
            button2.Text = StringTable.GetString65();
            button2.UseVisualStyleBackColor = true;
            button2.Click += button2_Click;

            label5.Anchor = AnchorStyles.Bottom;
            label5.AutoSize = true;
            label5.BackColor = System.Drawing.Color.Transparent;
            label5.Font = new Font(StringTable.GetString60(), 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            label5.Location = new Point(343, 523);
            label5.Name = StringTable.GetString66();
            label5.Size = new Size(85, 25);
            label5.TabIndex = 4;
            label5.Text = StringTable.GetString24();

            label10.Anchor = AnchorStyles.Bottom;
            label10.AutoSize = true;
            label10.BackColor = System.Drawing.Color.Transparent;
            label10.Font = new Font(StringTable.GetString60(), 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            label10.Location = new Point(344, 573);
            label10.Name = StringTable.GetString67();
            label10.Size = new Size(84, 25);
            label10.TabIndex = 5;
            label10.Text = StringTable.GetString25();

            dataGridView1.Anchor = AnchorStyles.Top
                | AnchorStyles.Bottom
                | AnchorStyles.Left
                | AnchorStyles.Right;
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font(StringTable.GetString60(), 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font(StringTable.GetString2(), 12F);
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            dataGridView1.Location = new Point(1, 0);
            dataGridView1.Margin = new Padding(3, 2, 3, 2);
            dataGridView1.Name = StringTable.GetString68();
            dataGridView1.RowTemplate.Height = 28;
            dataGridView1.Size = new Size(1171, 433);
            dataGridView1.TabIndex = 6;

            label8.Anchor = AnchorStyles.Bottom;
            label8.AutoSize = true;
            label8.BackColor = System.Drawing.Color.Transparent;
            label8.Font = new Font(StringTable.GetString60(), 12F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, ((byte)(238)));
            label8.ForeColor = SystemColors.InactiveCaptionText;
            label8.Location = new Point(272, 498);
            label8.Name = StringTable.GetString69();
            label8.Size = new Size(82, 25);
            label8.TabIndex = 7;
            label8.Text = StringTable.GetString70();

            textBox4.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            textBox4.BackColor = SystemColors.HighlightText;
            textBox4.Font = new Font(StringTable.GetString60(), 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            textBox4.Location = new Point(974, 467);
            textBox4.Margin = new Padding(3, 2, 3, 2);
            textBox4.Name = StringTable.GetString71();
            textBox4.Size = new Size(180, 30);
            textBox4.TabIndex = 8;
            textBox4.TextAlign = HorizontalAlignment.Center;

            label9.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label9.AutoSize = true;
            label9.BackColor = System.Drawing.Color.Transparent;
            label9.Font = new Font(StringTable.GetString60(), 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            label9.Location = new Point(12, 439);
            label9.Name = StringTable.GetString72();
            label9.Size = new Size(102, 25);
            label9.TabIndex = 9;
            label9.Text = StringTable.GetString73();

            label12.Anchor = AnchorStyles.Bottom;
            label12.AutoSize = true;
            label12.BackColor = System.Drawing.Color.Transparent;
            label12.Font = new Font(StringTable.GetString60(), 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            label12.Location = new Point(343, 548);
            label12.Name = StringTable.GetString74();
            label12.Size = new Size(126, 25);
            label12.TabIndex = 10;
            label12.Text = StringTable.GetString75();

            label13.Anchor = AnchorStyles.Bottom;
            label13.AutoSize = true;
            label13.BackColor = System.Drawing.Color.Transparent;
            label13.Font = new Font(StringTable.GetString60(), 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            label13.Location = new Point(496, 439);
            label13.Name = StringTable.GetString76();
            label13.Size = new Size(181, 25);
            label13.TabIndex = 11;
            label13.Text = StringTable.GetString77();

            label17.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            label17.AutoSize = true;
            label17.BackColor = System.Drawing.Color.Transparent;
            label17.Font = new Font(StringTable.GetString60(), 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            label17.Location = new Point(972, 439);
            label17.Name = StringTable.GetString78();
            label17.Size = new Size(81, 25);
            label17.TabIndex = 12;
            label17.Text = StringTable.GetString79();

            textBox1.Anchor = AnchorStyles.Bottom;
            textBox1.BackColor = SystemColors.HighlightText;
            textBox1.Font = new Font(StringTable.GetString60(), 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            textBox1.ForeColor = SystemColors.MenuHighlight;
            textBox1.Location = new Point(501, 463);
            textBox1.Margin = new Padding(3, 2, 3, 2);
            textBox1.Name = StringTable.GetString80();
            textBox1.Size = new Size(46, 30);
            textBox1.TabIndex = 13;
            textBox1.TextAlign = HorizontalAlignment.Center;

            textBox2.Anchor = AnchorStyles.Bottom;
            textBox2.BackColor = SystemColors.HighlightText;
            textBox2.Font = new Font(StringTable.GetString60(), 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            textBox2.ForeColor = System.Drawing.Color.Tomato;
            textBox2.Location = new Point(581, 463);
            textBox2.Margin = new Padding(3, 2, 3, 2);
            textBox2.Name = StringTable.GetString81();
            textBox2.Size = new Size(46, 30);
            textBox2.TabIndex = 14;
            textBox2.TextAlign = HorizontalAlignment.Center;

            label20.Anchor = AnchorStyles.Bottom;
            label20.AutoSize = true;
            label20.BackColor = System.Drawing.Color.Transparent;
            label20.Font = new Font(StringTable.GetString60(), 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            label20.Location = new Point(554, 465);
            label20.Name = StringTable.GetString82();
            label20.Size = new Size(20, 25);
            label20.TabIndex = 15;
            label20.Text = StringTable.GetString83();

            label23.Anchor = AnchorStyles.Bottom;
            label23.AutoSize = true;
            label23.BackColor = System.Drawing.Color.Transparent;
            label23.Font = new Font(StringTable.GetString60(), 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            label23.Location = new Point(633, 465);
            label23.Name = StringTable.GetString84();
            label23.Size = new Size(37, 25);
            label23.TabIndex = 16;
            label23.Text = StringTable.GetString85();

            AutoScaleDimensions = new SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            BackgroundImage = AppResources.GetAltBitmap();
            BackgroundImageLayout = ImageLayout.Stretch;
            ClientSize = new Size(1172, 607);

            Controls.Add(label23);
            Controls.Add(label20);
            Controls.Add(textBox2);
            Controls.Add(textBox1);
            Controls.Add(label17);
            Controls.Add(label13);
            Controls.Add(label12);
            Controls.Add(label9);
            Controls.Add(textBox4);
            Controls.Add(label8);
            Controls.Add(dataGridView1);
            Controls.Add(label10);
            Controls.Add(label5);
            Controls.Add(button2);
            Controls.Add(button1);
            Controls.Add(comboBox1);

            DoubleBuffered = true;
            Icon = (Icon)resources.GetObject(StringTable.GetString86());
            Margin = new Padding(3, 2, 3, 2);
            MinimumSize = new Size(1190, 654);
            Name = StringTable.GetString87();
            Text = StringTable.GetString88();
            Load += Form1_Load;

            ((ISupportInitialize)dataGridView1).EndInit();

            ResumeLayout(false);
            PerformLayout();

        }



        private IContainer components = null;
        private ComboBox comboBox1;
        private Button button1;
        private Button button2;
        private Label label5;
        private Label label10;
        private DataGridView dataGridView1;
        private Label label8;
        private TextBox textBox4;
        private Label label9;
        private Label label12;
        private Label label13;
        private Label label17;
        private TextBox textBox1;
        private TextBox textBox2;
        private Label label20;
        private Label label23;
        /// <summary>
        /// Daily summary with string columns, rebuilt by each successful load and read by the
        /// report and IsOutOfRange; null until the first load.
        /// </summary>
        private DataTable dataTable;
        /// <summary>
        /// Set from textBox2 at each load; the grid, the chart window and the report all mark
        /// against this value.
        /// </summary>
        private int tepl_max_int;           // max. teplota zadaná v okně
        /// <summary>
        /// Lower limit, set from textBox1 at each load and used the same way.
        /// </summary>
        private int tepl_min_int;
        private string csvfilename = StringTable.GetString1();

        private string tepl_max;
        private string tepl_min;
        /// <summary>
        /// Keeper name from the settings; one specific value switches the form and summaries to
        /// alternative wording, and it is passed to FormGraf.
        /// </summary>
        private string skladnik;
        /// <summary>
        /// The five recipient names that fill comboBox1.
        /// </summary>
        private string odberatel1;
        private string odberatel2;
        private string odberatel3;
        private string odberatel4;
        private string odberatel5;




        /// <summary>
        /// Decides whether to open the chart by parsing the string cells back. A value equal to a
        /// limit counts as in range: with limits 2 and 8, a day with minimum 2 and maximum 8 gives
        /// false, while a minimum of 1.5 gives true. A cell that doesn't parse counts as in range.
        /// </summary>
        private bool IsOutOfRange(DataRow row)
        {
            bool isOutMax = double.TryParse(row[StringTable.GetString27()].ToString(), out double maxValue) && maxValue > tepl_max_int;
            bool isOutMin = double.TryParse(row[StringTable.GetString26()].ToString(), out double minValue) && minValue < tepl_min_int;

            return isOutMax || isOutMin;
        }

    }
}
