/*
 * Opens a chart of a per-day summary table. Each row gives one X-axis text label, the daily
 * minimum and maximum of the first temperature become two marked curves, and the two integer
 * limits become flat red lines with one point per row. Cells are parsed from text in the current
 * culture, so a value that does not parse throws while the window is built.
 */
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Shared;
using ZedGraph;

namespace MR_Teplota_ve_skladech
{
    // Okno Graf: denní min. a max. první teploty a obě mezní teploty jako vodorovné čáry
    public class FormGraf : Form
    {
        private ZedGraphControl zedGraphControl1;

        public FormGraf(DataTable dataTable, int tepl_max_int, int tepl_min_int, string skladnik)
        {
            zedGraphControl1 = new ZedGraphControl();
            zedGraphControl1.Dock = DockStyle.Fill;
            Controls.Add(zedGraphControl1);
            ClientSize = new Size(900, 500);
            Text = StringTable.GetString88();

            GraphPane pane = zedGraphControl1.GraphPane;
            pane.Title.Text = skladnik;
            pane.XAxis.Title.Text = StringTable.GetString23();
            pane.YAxis.Title.Text = StringTable.GetString85();
            pane.XAxis.Type = AxisType.Text;
            // A text axis puts point i under label i, so the labels and all four curves must
            // follow the same row order.
            pane.XAxis.Scale.TextLabels = dataTable.AsEnumerable().Select(r => r[StringTable.GetString23()].ToString()).ToArray();

            // Hodnoty jsou v tabulce jako text v aktuální kultuře, stejně jako je čte Form1
            double[] minima = dataTable.AsEnumerable().Select(r => double.Parse(r[StringTable.GetString26()].ToString())).ToArray();
            double[] maxima = dataTable.AsEnumerable().Select(r => double.Parse(r[StringTable.GetString27()].ToString())).ToArray();
            int dny = dataTable.Rows.Count;

            pane.AddCurve(StringTable.GetString26(), null, minima, Color.Blue, SymbolType.Circle);
            pane.AddCurve(StringTable.GetString27(), null, maxima, Color.DarkOrange, SymbolType.Circle);
            // The label is the limit followed by the unit, so a limit of 8 gives "8 °C". Both
            // limit curves are red, so the label is what tells them apart, and the tests look the
            // curves up by it.
            pane.AddCurve(tepl_max_int + " " + StringTable.GetString85(), null, Enumerable.Repeat((double)tepl_max_int, dny).ToArray(), Color.Red, SymbolType.None);
            pane.AddCurve(tepl_min_int + " " + StringTable.GetString85(), null, Enumerable.Repeat((double)tepl_min_int, dny).ToArray(), Color.Red, SymbolType.None);
            zedGraphControl1.AxisChange();
        }
    }
}
