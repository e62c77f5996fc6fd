/*
 * Drives Form1 through reflection and simulated drag-and-drop. Each test shows a new form, drops
 * the shared temperature log, and reads private controls by field name to check the grid, summary
 * labels, chart window and written letter. Modal message boxes are closed by a UI timer in Message
 * so that actions which show one can return. The tests touch shared files, so parallel runs are
 * disabled, and the tests that change the settings file or template put it back in finally.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using MR_Teplota_ve_skladech;
using Shared;
using Xunit;
using ZedGraph;

using Control = System.Windows.Forms.Control;
using Label = System.Windows.Forms.Label;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Log yields three days. Day 1 comes from 2.0 and 8.0, day 2 from 8.1 and 1.5, and day 3 from the
/// single 4.0. The two-field 9.0 line and the non-date line are dropped, so day 2's maximum stays
/// 8.1. The second temperature comes from the fourth field, e.g. day 1 gives 20.0 to 21.5.
/// </summary>
public class Form1Tests : IDisposable
{
    // První řádek (hlavička) a poslední (neúplný) se přeskakují; 2.0 a 8.0 jsou přesně na mezích
    static readonly string[] Log =
    {
        "2026-11-30 08:00,-5.0,40,30.0",
        "2026-12-01 08:00,2.0,40,20.0",
        "2026-12-01 16:00,8.0,41,21.5",
        "2026-12-02 08:00,8.1,40,19.0",
        "2026-12-02 16:00,1.5,40,22.0",
        "2026-12-02 20:00,9.0",
        "nesmysl,x,y,z",
        "2026-12-03 08:00,4.0,40,20.0",
        "2026-12-03 12:00,3.0",
    };

    /// <summary>
    /// xUnit creates a new class instance per test, so each test gets its own Form1 and temp file.
    /// </summary>
    readonly Form1 form = new Form1();
    readonly string logPath = Path.GetTempFileName();
    readonly string letters = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, StringTable.GetString48());

    public Form1Tests()
    {
        File.WriteAllLines(logPath, Log);
        // Removing old letters lets the letter test assert exactly one file in the folder.
        if (Directory.Exists(letters))
            Directory.Delete(letters, true);
    }

    public void Dispose()
    {
        // Copied with ToList because closing a form removes it from OpenForms during the loop;
        // this also closes chart windows that a drop opened.
        foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            f.Close();
        File.Delete(logPath);
    }

    /// <summary>
    /// Reads a private instance field by name. GetField returns null for a wrong name, so a typo
    /// fails with NullReferenceException rather than an assertion.
    /// </summary>
    T Get<T>(string name) => (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

    // Řádky tabulky bez prázdného řádku pro nový záznam
    List<DataGridViewRow> Rows() => Get<DataGridView>("dataGridView1").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();

    void Start()
    {
        form.Show();
        // Processes pending window messages so that work queued while the form was shown finishes
        // before the test acts.
        Application.DoEvents();
    }

    void Drop(string path)
    {
        // Builds a drop carrying one file path with every effect allowed. The protected
        // OnDragEnter and OnDragDrop are then called through reflection so the form's drag
        // handlers run as for a real drop.
        var args = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { path }), 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
        typeof(Control).GetMethod("OnDragEnter", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { args });
        // Form1 must accept the drag by setting Copy during DragEnter, otherwise the assertion
        // throws and the drop step is not reached.
        Assert.Equal(DragDropEffects.Copy, args.Effect);
        typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { args });
    }

    // Zavře okno se zprávou, které akce otevře, a vrátí jeho text (null, když žádné nebylo)
    static string Message(Action action)
    {
        string text = null;
        // A Windows Forms timer ticks on the UI thread, so it runs inside the modal loop of the
        // message box that the action is blocked in.
        var timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            // Finds the box as a managed form by its type name, then reads its private msgbox_text
            // field; both names must match the Windows Forms implementation in use.
            Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
            if (box == null)
                return;
            timer.Stop();
            text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
            box.Close();
        };
        timer.Start();
        action();
        timer.Dispose();
        return text;
    }

    /// <summary>
    /// Formats a December day of the log's year with the grid's date pattern, so expected date
    /// cells match exactly.
    /// </summary>
    static string Day(int day) => new DateTime(2026, 12, day).ToString(StringTable.GetString30());

    /// <summary>
    /// Summary(GetString35(), 1.5, 2, 16) gives the minimum 1.5 with its time 16:00 on day 2, the
    /// log line it comes from.
    /// </summary>
    string Summary(string format, double value, int day, int hour) => string.Format(format, value, new DateTime(2026, 12, day, hour, 0, 0));

    /// <summary>
    /// Values come from the settings file next to the executable: the maximum in textBox2, the
    /// minimum in textBox1, five recipients and today's date. The period and minimum labels stay
    /// hidden until a log loads.
    /// </summary>
    [Fact]
    public void Start_LoadsSettings()
    {
        Start();

        Assert.Equal("8", Get<TextBox>("textBox2").Text);
        Assert.Equal("2", Get<TextBox>("textBox1").Text);
        ComboBox recipients = Get<ComboBox>("comboBox1");
        Assert.Equal(5, recipients.Items.Count);
        Assert.Equal("Nemocnice Český Krumlov", recipients.SelectedItem);
        Assert.Equal(DateTime.Today.ToString(StringTable.GetString13(), CultureInfo.InvariantCulture), Get<TextBox>("textBox4").Text);
        Assert.False(Get<Label>("label8").Visible);
        Assert.False(Get<Label>("label5").Visible);
    }

    [Fact]
    public void DroppedLog_FillsGridMarksCrossedLimitsAndSummary()
    {
        Start();
        Drop(logPath);

        var rows = Rows();
        // The reading before day 1 is absent from the grid, so the first line is skipped even
        // though it is complete.
        Assert.Equal(new[] { Day(1), Day(2), Day(3) }, rows.Select(r => r.Cells[StringTable.GetString23()].Value));
        string[] columns = { StringTable.GetString26(), StringTable.GetString27(), StringTable.GetString28(), StringTable.GetString29() };
        Assert.Equal(new[] { 2.0, 8.0, 20.0, 21.5 }, columns.Select(c => double.Parse(rows[0].Cells[c].Value.ToString())));
        Assert.Equal(new[] { 1.5, 8.1, 19.0, 22.0 }, columns.Select(c => double.Parse(rows[1].Cells[c].Value.ToString())));

        // Červeně jen to, co mez překročí: 2.0 a 8.0 na mezích zůstávají černé
        var red = rows.SelectMany((r, i) => columns.Where(c => r.Cells[c].Style.ForeColor == System.Drawing.Color.Red).Select(c => i + c));
        Assert.Equal(new[] { 1 + StringTable.GetString26(), 1 + StringTable.GetString27() }, red);
        Assert.True(rows[1].Cells[StringTable.GetString27()].Style.Font.Bold);

        Label label5 = Get<Label>("label5"), label12 = Get<Label>("label12");
        Assert.Equal(StringTable.GetString32() + "01.12.2026" + StringTable.GetString33() + "03.12.2026" + StringTable.GetString34(), Get<Label>("label8").Text);
        // Overall extremes across all days are 1.5 at 16:00 and 8.1 at 08:00, both on day 2, so
        // both labels turn red.
        Assert.Equal(Summary(StringTable.GetString35(), 1.5, 2, 16), label5.Text);
        Assert.Equal(Summary(StringTable.GetString36(), 8.1, 2, 8), label12.Text);
        Assert.Equal(string.Format(StringTable.GetString37(), 19.0, 22.0), Get<Label>("label10").Text);
        Assert.True(label5.Visible);
        Assert.Equal(System.Drawing.Color.Red, label5.ForeColor);
        Assert.Equal(System.Drawing.Color.Red, label12.ForeColor);
    }

    [Fact]
    public void ReloadWithinLimits_ResetsRedAndOpensNoChart()
    {
        Start();
        Drop(logPath);
        foreach (FormGraf graf in Application.OpenForms.OfType<FormGraf>().ToList())
            graf.Close();

        // New limits of -10 to 30 contain every reading, so a reload must clear the red state left
        // by the first load.
        Get<TextBox>("textBox1").Text = "-10";
        Get<TextBox>("textBox2").Text = "30";
        // Calls the private loader with the path directly. Three rows means the reload replaced
        // the first load's rows rather than adding to them.
        typeof(Form1).GetMethod("NacistCsv", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { logPath });

        Assert.Equal(3, Rows().Count);
        Assert.Equal(System.Drawing.Color.Black, Get<Label>("label5").ForeColor);
        Assert.Equal(System.Drawing.Color.Black, Get<Label>("label12").ForeColor);
        Assert.Empty(Application.OpenForms.OfType<FormGraf>());
    }

    [Fact]
    public void LogOutOfRange_OpensChartWithDailyValuesAndLimits()
    {
        Start();
        Drop(logPath);

        FormGraf graf = Assert.Single(Application.OpenForms.OfType<FormGraf>());
        GraphPane pane = graf.Controls.OfType<ZedGraphControl>().Single().GraphPane;
        double[] Curve(string label)
        {
            IPointList points = pane.CurveList[label].Points;
            return Enumerable.Range(0, points.Count).Select(i => points[i].Y).ToArray();
        }
        // Day 3 has one valid reading, so its minimum and maximum are both 4.0.
        Assert.Equal(new[] { 2.0, 1.5, 4.0 }, Curve(StringTable.GetString26()));
        Assert.Equal(new[] { 8.0, 8.1, 4.0 }, Curve(StringTable.GetString27()));
        Assert.Equal(new[] { 8.0, 8.0, 8.0 }, Curve("8 " + StringTable.GetString85()));
        Assert.Equal(new[] { 2.0, 2.0, 2.0 }, Curve("2 " + StringTable.GetString85()));
        Assert.Equal(new[] { Day(1), Day(2), Day(3) }, pane.XAxis.Scale.TextLabels);
    }

    [Fact]
    public void LimitNotWholeNumberOrNoValidLine_ShowsErrorAndLoadsNothing()
    {
        Start();
        Get<TextBox>("textBox2").Text = "2.5";

        Assert.Equal(StringTable.GetString21(), Message(() => Drop(logPath)));
        Assert.Empty(Rows());
        Assert.False(Get<Label>("label8").Visible);

        Get<TextBox>("textBox2").Text = "8";
        // The file holds a header, a line cut to two fields, and a full line. The expected message
        // shows that the full line, being last, is skipped too, so no reading remains.
        File.WriteAllLines(logPath, new[] { Log[0], Log[1].Substring(0, 20), Log[2] });
        Assert.Equal(StringTable.GetString111(), Message(() => Drop(logPath)));
        Assert.Empty(Rows());
    }

    [Fact]
    public void AlternativeKeeper_SwitchesCaptionsAndSummaryTexts()
    {
        string settings = Application.StartupPath + StringTable.GetString3();
        // Other tests share the settings file, so it is read here and written back in finally even
        // if the drop fails. The form has already read it during Start, so restoring it before the
        // asserts does not change the result.
        string original = File.ReadAllText(settings);
        try
        {
            XDocument doc = XDocument.Parse(original);
            doc.Descendants(StringTable.GetString7()).Single().Value = StringTable.GetString14();
            doc.Save(settings);
            Start();
            Drop(logPath);
        }
        finally
        {
            File.WriteAllText(settings, original);
        }

        Assert.Equal(StringTable.GetString15(), Get<Label>("label9").Text);
        Assert.Equal(StringTable.GetString16(), Get<Label>("label13").Text);
        Assert.Equal(StringTable.GetString17(), Get<Label>("label17").Text);
        Assert.Equal(StringTable.GetString18(), Get<Button>("button1").Text);
        Assert.Equal(StringTable.GetString19(), Get<Button>("button2").Text);
        Assert.Equal(StringTable.GetString38() + "01.12.2026" + StringTable.GetString33() + "03.12.2026" + StringTable.GetString39(), Get<Label>("label8").Text);
        Assert.Equal(Summary(StringTable.GetString40(), 1.5, 2, 16), Get<Label>("label5").Text);
        Assert.Equal(Summary(StringTable.GetString41(), 8.1, 2, 8), Get<Label>("label12").Text);
        Assert.Equal(string.Format(StringTable.GetString42(), 19.0, 22.0), Get<Label>("label10").Text);
    }

    [Fact]
    public void Button2_WritesLetterWithSummaryAndDailyTable()
    {
        Start();
        Drop(logPath);
        // Dopis barví podle mezí, se kterými byl záznam načten, a příjemce lze i napsat
        Get<TextBox>("textBox2").Text = "10";
        Get<ComboBox>("comboBox1").Text = "Lidl Žatec";

        Assert.StartsWith(StringTable.GetString58(), Message(() => Get<Button>("button2").PerformClick()));

        string letter = Assert.Single(Directory.GetFiles(letters));
        // The file name ends with the recipient, with the space turned into an underscore and the
        // accented letter into its plain form.
        Assert.EndsWith("_Lidl_Zatec.docx", letter);
        using (WordprocessingDocument doc = WordprocessingDocument.Open(letter, false))
        {
            Body body = doc.MainDocumentPart.Document.Body;
            foreach (string text in new[] { "Lidl Žatec", Get<Label>("label5").Text, Get<Label>("label12").Text, Get<Label>("label10").Text, Get<Label>("label8").Text, Get<TextBox>("textBox4").Text })
                Assert.Contains(text, body.InnerText);
            Assert.DoesNotContain(StringTable.GetString110(), body.InnerText);

            var rows = body.Descendants<Table>().Single().Elements<TableRow>().ToList();
            // A header row plus one row per day.
            Assert.Equal(4, rows.Count);
            Assert.Equal(StringTable.GetString27(), rows[0].Elements<TableCell>().ElementAt(2).InnerText);
            // Cell 2 is the first temperature's maximum. Day 2's 8.1 breaches the load-time
            // maximum of 8, so it must be a single bold run in GetString57's color, while day 1's
            // 8.0 gets no color.
            Run max = rows[2].Elements<TableCell>().ElementAt(2).Descendants<Run>().Single();
            Assert.Equal(StringTable.GetString57(), max.RunProperties.GetFirstChild<Color>().Val.Value);
            Assert.NotNull(max.RunProperties.GetFirstChild<Bold>());
            Assert.Null(rows[1].Elements<TableCell>().ElementAt(2).Descendants<Color>().FirstOrDefault());
        }
    }

    [Fact]
    public void Button2_WithoutLogOrTemplate_ShowsMessageAndWritesNothing()
    {
        Start();
        Button button2 = Get<Button>("button2");
        Assert.Equal(StringTable.GetString45(), Message(() => button2.PerformClick()));

        Drop(logPath);
        string template = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, StringTable.GetString46());
        // Renaming the template makes it absent for the click, and finally puts it back for other
        // tests.
        File.Move(template, template + ".bak");
        try
        {
            Assert.Equal(StringTable.GetString47(), Message(() => button2.PerformClick()));
        }
        finally
        {
            File.Move(template + ".bak", template);
        }
        // Neither failed click may leave a letter behind. The constructor removed the folder, so
        // it may not exist at all.
        Assert.False(Directory.Exists(letters) && Directory.GetFiles(letters).Any());
    }
}
