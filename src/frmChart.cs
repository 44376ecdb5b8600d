/*
 * Plots live measurement values from the selected publishers in a chart and exports the plotted
 * points to CSV, XLS or XLSX. The constructor creates one date-time series per publisher,
 * subscribes a writer delegate to that publisher's measure event, and keeps publisher and delegate
 * in a Seriesdata tag on the series. updatelist reads that tag on each frmMDI dictionary update to
 * rename, pause or resume series, and FormClosing reads it to unsubscribe. Export collects the
 * enabled series into one DataTable that the three writers share. The static
 * NumberDecimalSeparator is set by SetNumberFormat in the constructor and read during CSV export.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Reflection;
using System.Text;
using log4net;
using System.Text.RegularExpressions;
using System.Threading;
using NPOI.SS.UserModel;
using System.Windows.Forms.DataVisualization.Charting;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using System.Threading.Tasks;

namespace IOLUserTool
{
    public partial class frmChart : Form
    {
        #region class-member

        /// <summary>
        /// Logger named after the declaring type; writeXLSXFile uses it to record export
        /// exceptions.
        /// </summary>
        protected static readonly ILog _log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Static, so it is shared by every frmChart. It holds the decimal separator of the culture
        /// most recently passed to SetNumberFormat, and Double2Current writes it into CSV values.
        /// </summary>
        private static string NumberDecimalSeparator;
        /// <summary>
        /// Neutral English culture whose NumberFormat SetNumberFormat copies onto the culture it is
        /// given, so that culture formats with '.'.
        /// </summary>
        public static System.Globalization.CultureInfo CultureInfoEN = new System.Globalization.CultureInfo("en");


        #endregion class member

        #region constructor

        /// <summary>
        /// Holds the selected and complete publisher lists; updatelist refreshes it on each frmMDI
        /// update.
        /// </summary>
        private ChartProperties chartProperties;

        public frmChart(ChartProperties setChartProperties)
        {
            // chart1 and the other controls exist only after InitializeComponent, so this call
            // must come before anything that touches them.
            InitializeComponent();

            // With de-DE this stores ',' as NumberDecimalSeparator, so exported CSV numbers use a
            // comma.
            SetNumberFormat(new CultureInfo("de-DE"));

            // Chart printouts default to landscape with zero margins; PageSetup lets the user
            // change this.
            chart1.Printing.PrintDocument.DefaultPageSettings.Landscape = true;
            chart1.Printing.PrintDocument.DefaultPageSettings.Margins.Left = 0;
            chart1.Printing.PrintDocument.DefaultPageSettings.Margins.Right = 0;
            chart1.Printing.PrintDocument.DefaultPageSettings.Margins.Top = 0;
            chart1.Printing.PrintDocument.DefaultPageSettings.Margins.Bottom = 0;

            chartProperties = setChartProperties;

            // The event is static and outlives the form, so FormClosing removes this handler
            // again.
            frmMDI.UpdateEvtDict += updatelist;

            foreach (devicePublish publisher in chartProperties._SelectedEventsList)
            {
                // One series per selected publisher, named with the publisher's formatted name,
                // which updatelist later compares against.
                var chartserie = MSChartExtension.AddDateTimeSerie(chart1, publisher.getFormattedName());
                // The lambda captures this iteration's series, so each publisher writes only into
                // its own series. Times are stored as OLE automation dates, which Export converts
                // back with FromOADate.
                NewMeasureValueDelegate writeToChart = (time, value) => { MSChartExtension.AddXYBufferedAsync(chartserie, time.ToOADate(), value); };
                publisher.Tmeasure.newMeasureValueHandler += writeToChart;
                // The exact delegate is kept so the same instance can later be removed from
                // newMeasureValueHandler.
                Seriesdata seriesdata = new Seriesdata(publisher,writeToChart);
                chartserie.Tag = seriesdata;
            }
        }

        /// <summary>
        /// For each series tagged with Seriesdata: if its publisher is still in the complete list,
        /// the series takes that publisher's current name. If not, the series is paused once, with
        /// " (paused)" appended and its writer unsubscribed. A paused series resumes when a
        /// publisher's formatted name plus the suffix equals the series name. Example: the
        /// publisher behind "Temp" disappears, so the series becomes "Temp (paused)"; later a
        /// publisher named "Temp" appears, and the series is renamed "Temp" and gets a new writer.
        /// </summary>
        private void updatelist(object sender, DictEventArgs dict)
        {
            // This handler is attached to a static frmMDI event until the form closes. The chart
            // must not be touched once it is disposed.
            if (chart1.IsDisposed)
            {
                return;
            }
            // Must run before the lookups below so _CompleteEventsList reflects the new
            // dictionary.
            chartProperties.UpdateEventsDict(dict.evtdictionary);
            foreach (var item in chart1.Series)
            {
                if(item.Tag is Seriesdata)
                {
                    var chartSerData = (Seriesdata)item.Tag;
                    int id;
                    // Equals against the stored publisher; -1 means the publisher is no longer
                    // listed.
                    if ((id = chartProperties._CompleteEventsList.FindIndex(y => y.Equals(chartSerData.publisher))) != -1)//Pub still available
                    {
                        var publisher = chartProperties._CompleteEventsList[id];
                        item.Name = publisher.getFormattedName();
                    }
                    else//Pub not available
                    {
                        // If no name matches, control falls through to the next check, which
                        // leaves an already paused series unchanged.
                        if (chartSerData.paused)
                        {
                            // A paused series is matched again by its name, which still carries
                            // the " (paused)" suffix behind the publisher's formatted name.
                            if ((id = chartProperties._CompleteEventsList.FindIndex(y => item.Name == y.getFormattedName() + " (paused)")) != -1)
                            {
                                // The resumed series is bound to the newly found publisher, and
                                // its new delegate is stored so a later pause or FormClosing
                                // removes the right subscription.
                                chartSerData.paused = false;
                                item.Name = chartProperties._CompleteEventsList[id].getFormattedName();
                                //add new sub
                                NewMeasureValueDelegate writeToChart = (time, value) => { MSChartExtension.AddXYBufferedAsync(item, time.ToOADate(), value); };
                                chartProperties._CompleteEventsList[id].Tmeasure.newMeasureValueHandler += writeToChart;
                                //save new pub and sub
                                chartSerData.publisher = chartProperties._CompleteEventsList[id];
                                chartSerData.subscriber = writeToChart;
                                // Required: without it the check below would see paused == false
                                // and pause the series again immediately.
                                continue;
                            }
                        }
                        // The flag guards against appending the suffix twice or unsubscribing
                        // twice on repeated updates.
                        if (!chartSerData.paused)
                        {
                            chartSerData.paused = true;
                            item.Name += " (paused)";

                            // Removes the subscription only if this exact delegate is still
                            // attached to the publisher.
                            if(chartSerData.publisher.Tmeasure.newMeasureValueHandler.GetInvocationList().Contains(chartSerData.subscriber))
                                chartSerData.publisher.Tmeasure.newMeasureValueHandler -= chartSerData.subscriber;
                        }
                    }
                }
            }

        }

        private void frmChart_Shown(object sender, EventArgs e)
        {
            // Runs on Shown, after the form is on screen. ChartCursorSelected and ChartCursorMoved
            // receive cursor updates and write them to the status labels; X cursor labels are
            // formatted as dates, Y labels with two decimals.
            MSChartExtension.EnableZoomAndPanControls(chart1, new CursorPositionChanged(ChartCursorSelected), new CursorPositionChanged(ChartCursorMoved), null,
                new ChartOption()
                {
                    ContextMenuAllowToHideSeries = true, //catch the item
                    XAxisPrecision = 0,
                    YAxisPrecision = 0,
                    Theme = new DefaultTheme(), //set theme

                    CursorLabelStringFormatX1 = "dd.MM.yy HH:mm:ss",
                    CursorLabelStringFormatY1 = "F2",
                    CursorLabelPrefixX1 = "",
                    CursorLabelPrefixY1 = "",
                    CursorLabelPostfixY1 = "",
                    BufferedMode = true,
                    DisplayDataSize = 800
                });
        }

        private void frmChart_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Detached first so updatelist cannot run while the series are being torn down.
            frmMDI.UpdateEvtDict -= updatelist;
            // ToList takes a snapshot, so the loop keeps working if RemoveDateTimeSerie changes
            // chart1.Series.
            foreach (var item in chart1.Series.ToList())
            {
                if(item.Tag is Seriesdata)
                {
                    var chartdata = (Seriesdata)item.Tag;
                    // The null check is needed because GetInvocationList cannot be called on a
                    // delegate that has no subscribers left.
                    if (chartdata.publisher.Tmeasure.newMeasureValueHandler != null && chartdata.publisher.Tmeasure.newMeasureValueHandler.GetInvocationList().Contains(chartdata.subscriber))
                        chartdata.publisher.Tmeasure.newMeasureValueHandler -= chartdata.subscriber;

                }
                // Clearing the tag drops the form's reference to the publisher and delegate before
                // the series is removed.
                item.Tag = null;
                MSChartExtension.RemoveDateTimeSerie(chart1, item);
            }
        }

        #endregion constructor

        #region Toolstrip events

        private void toolStripButton_Pagesetup_Click(object sender, EventArgs e)
        {
            chart1.Printing.PageSetup();
        }

        private void toolStripButton_Print_Click(object sender, EventArgs e)
        {
            // Passing true makes the chart show the print dialog.
            M_Print(true);
        }

        private void toolStripButton_ExportAll_Click(object sender, EventArgs e)
        {
            MSChartExtension.ChartPause(chart1);
            // Starting at 1900-01-01 includes practically every stored point; points added after
            // the click fall outside DateTime.Now and are not exported.
            Export(this.chart1, new DateTime(1900, 1, 1), DateTime.Now);
        }


        private void toolStripButton_ExportView_Click(object sender, EventArgs e)
        {
            MSChartExtension.ChartPause(chart1);
            // Exports only the visible X range. The view bounds are OA dates because points are
            // added with ToOADate.
            Export(this.chart1, DateTime.FromOADate(chart1.ChartAreas[0].AxisX.ScaleView.ViewMinimum), DateTime.FromOADate(chart1.ChartAreas[0].AxisX.ScaleView.ViewMaximum));
        }

        #endregion Toolstrip events

        #region Chart events

        private void ChartCursorSelected(Chart sender, ChartCursor e)
        {
            this.txtChartSelect.Text = e.XFormattedString + ", " + e.YFormattedString;
        }

        private void ChartCursorMoved(Chart sender, ChartCursor e)
        {
            this.txtChartValue.Text = e.XFormattedString + ", " + e.YFormattedString;

            // X values are OA dates, so the X delta is in days: one minute shows as 0.0007.
            var noOfDecimals = 4;
            var markFormat = "F" + noOfDecimals;

            var diff = MSChartExtension.CursorsDiff(sender);
            this.txtCursorDelta.Text = diff.X.ToString(markFormat) + ", " + diff.Y.ToString(markFormat);
        }

        #endregion Chart events

        #region Print and Export
        /// <summary>
        /// The separator is read before the overwrite, because afterwards ci reports '.'. Example:
        /// de-DE stores ",", and ci then formats numbers with '.'.
        /// </summary>
        public static void SetNumberFormat(CultureInfo ci)
        {
            //decimal separator
            NumberDecimalSeparator = ci.NumberFormat.NumberDecimalSeparator;
            // Force decimal separator to '.' in any cultureinfo
            ci.NumberFormat = CultureInfoEN.NumberFormat;
        }//End Sub "SetNumberFormat"

        /// <summary>
        /// Both ',' and '.' are mapped to NumberDecimalSeparator, and DoubleConvert keeps only the
        /// last one. Trace with ',': "1,234.5" is unchanged by the first call; the second call
        /// gives "1,234,5" and then "1234,5".
        /// </summary>
        public static string Double2Current(string value)
        {
            // ',' einheitlich auf '.' setzen. .
            value = DoubleConvert(value, ",", NumberDecimalSeparator);
            value = DoubleConvert(value, ".", NumberDecimalSeparator);

            return value;
        }//End Function "Double2Current"

        /// <summary>
        /// Format d. hier erstellten strings: [xxxx,0000] oder [xxxx.aaaa]
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string DoubleConvert(string value, string from, string to)
        {

            // A null value is returned unchanged.
            if (value != null)
            {
                // 1) '.' oder ',' auf das Zieltrennzeichen setzen.
                value = value.Replace(from, to);

                // 2) Prüfen ob es ein mehrfaches Vorkomen eines Zeichens an einer Stelle bewirkt. 
                //    (z.b.: 10@000@5454 oder 1,2345680000,000000)
                while (true)
                {
                    // The loop runs while at least two separators remain and removes the first one
                    // each time, so only the last survives. Example (to ','): "1,000,000,25"
                    // becomes "1000000,25".
                    int pos = value.IndexOf(to);
                    //prüfen ob es die 1 Stelle des Vorkomens ist
                    if (pos > -1)
                    {
                        string vstring = value.Remove(pos, to.Length); //die 1 Stelle entfernen und kontrollieren ob die 2 Stelle 
                        //des Vorkomens auch existiert.
                        pos = vstring.IndexOf(to);
                        if (pos > -1)
                        {
                            //falls ja, 
                            value = vstring; //diesen String werten wieder verwenden u. die 1 Stelle entfernen
                        }
                        else { break; }
                    }
                    else { break; }
                }

                return value;
            }
            else
                return value;
        }//End Function "DoubleConvert"

        private void M_Print(bool preview)
        {
            if (preview)
            {
                // Only the true case prints; M_Print(false) does nothing.
                chart1.Printing.Print(true);
            }
        }//End Sub "M_Print"

        /// <summary>
        /// async void: the toolbar handler returns at the first await, and errors are reported only
        /// through the message boxes below.
        /// </summary>
        private async void Export(Chart chart, DateTime Start, DateTime End)
        {
            string extension_xlsx = "xlsx";
            string extension_xls = "xls";
            string extension_csv = "csv";

            // The filter lists xlsx, xls and csv in that order, so xlsx is selected by default.
            ExportFileDialog.DefaultExt = "*." + extension_xlsx;
            ExportFileDialog.Filter = "*." + extension_xlsx + "|*." + extension_xlsx + "|*." + extension_xls + "|*." + extension_xls + "|*." + extension_csv + "|*." + extension_csv;
            ExportFileDialog.FileName = System.DateTime.Now.ToString("yyyyMMdd_HHmmss") + "_ExportData_" + "." + extension_xlsx;

            if (ExportFileDialog.ShowDialog() != DialogResult.OK)
                return;

            // The writers rely on this column order: index 0 is the series name, 1 is the
            // timestamp, and from 2 on each series has its own double column.
            var dt = new System.Data.DataTable();
            dt.Columns.Add("Name", typeof(string));
            dt.Columns.Add("Timestamp", typeof(DateTime));

            foreach (var serie in chart.Series.Where(x => x.Enabled).OrderBy(s => s.Name))
            {
                // Line breaks in series names become spaces so each CSV header and row stays on
                // one line.
                var seriesname = serie.Name.Replace("\r\n", " ");

                var datenserie = await MSChartExtension.GetXYBufferAsync(serie);
                await Task.Run(() =>//run in background
                {
                    double starttime = Start.ToOADate();
                    double endtime = End.ToOADate();
                    // Drops NaN points and points outside [Start, End], both bounds inclusive, and
                    // sorts by time. ConfigureAwait(true) resumes on the UI thread, where the
                    // DataTable and dialog are used.
                    datenserie = datenserie.Where(x => !(double.IsNaN(x.X)) && !(double.IsNaN(x.Y)) && x.X >= starttime && x.X <= endtime).OrderBy(mx => mx.X).ToList(); //NaN-Werte und Werte außerhalb des Zeitraums -> raus!
                }).ConfigureAwait(true);

                DataColumn dc = dt.Columns.Add(seriesname, typeof(double));               
                foreach (var datenpunkt in datenserie)
                {
                    // Each point gets its own row, with its value only in its series' column.
                    // Example: series A with 3 points and B with 2 give 5 rows, and A's rows leave
                    // column B as DBNull.
                    DataRow dr = dt.Rows.Add(seriesname, DateTime.FromOADate(datenpunkt.X));
                    dr[dc] = datenpunkt.Y;
                }
            }

            var result = false;
            var filename = ExportFileDialog.FileName;//Filename from DialogWindow
            // csv is tested first. Since ".xlsx" does not end in "xls", the xls and xlsx branches
            // cannot overlap; any other extension leaves result false and shows the error message.
            if (filename.ToLower().EndsWith(extension_csv))
            {
                result = this.writeCSVFile(ExportFileDialog.FileName, dt);
            }
            else if (filename.ToLower().EndsWith(extension_xls))
            {
                // 65535 data rows plus the header row make 65536, the row limit of an .xls sheet.
                if (dt.Rows.Count > 65535)
                {
                    MessageBox.Show("Error during export. Too many data points for this file format. ", "Export...", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                result = this.writeXLSFile(ExportFileDialog.FileName, dt);
            }
            else if (filename.ToLower().EndsWith(extension_xlsx))
            {
                result = this.writeXLSXFile(ExportFileDialog.FileName, dt);
            }

            if (result == true)
                MessageBox.Show("Export successfully completed", "Export...", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show("Error while exporting the measurement series", "Export...", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private bool writeCSVFile(string excelFileName, DataTable table)
        {
            try
            {
                var sb = new StringBuilder();
                    // This first line tells Excel to split columns at ';'.
                    sb.AppendLine("sep=;"); //use col seperator ';'
                    for (var i = 0; i < table.Columns.Count; i++)
                    {
                        sb.Append(table.Columns[i].ColumnName);
                        sb.Append(i == table.Columns.Count - 1 ? "\r\n" : ";");
                    }

                    // Inserts milliseconds after the seconds. Example: "HH:mm:ss" becomes
                    // "HH:mm:ss,fff", prefixed with the culture's short date pattern.
                    string localelongtime=Thread.CurrentThread.CurrentUICulture.DateTimeFormat.ShortDatePattern + " " + Regex.Replace(Thread.CurrentThread.CurrentUICulture.DateTimeFormat.LongTimePattern, "(:ss|:s)", "$1,fff");

                    foreach (DataRow row in table.Rows)
                    {
                        for (var i = 0; i < table.Columns.Count; i++)
                        {
                            var value = string.Empty;
                            // Empty series cells hold DBNull, whose ToString is empty, so they are
                            // written as empty fields.
                            if (row[i] != null)
                            {
                                value = row[i].ToString();//null value ; else value
                                if (value.Length > 0)
                                {
                                    if (i == 1)
                                        value = ((DateTime)row[i]).ToString(localelongtime).Replace(".0", ".");//Statt dot bzw den Platzhalter rep. mit Sekundenfraktionen .
                                    else if (i >= 2)
                                        value = Double2Current(value);
                                }

                            }
                        sb.Append(value);
                            sb.Append(i == table.Columns.Count - 1 ? "\r\n" : ";");
                        }
                    }
                // Writes to the dialog's file name, which is the same path Export passes in as
                // excelFileName.
                System.IO.File.WriteAllText(ExportFileDialog.FileName, sb.ToString(), Encoding.Unicode);//UTF-16 for Excel
            }
            catch (Exception)
            {
                return false;
            }

            // Success means the file exists after writing; any exception while building or writing
            // returns false.
            if (System.IO.File.Exists(excelFileName))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Writes the DataTable in the binary .xls format with NPOI HSSF. Row 0 holds the headers;
        /// DataTable row i goes to sheet row i + 1. Empty cells are not created.
        /// </summary>
        private bool writeXLSFile(string excelFileName, System.Data.DataTable table)
        {
            try
            {
                #region instantiate and create sheet
                string _SheetName = "Garviza ITS";//Sheetname
                var workbook = new HSSFWorkbook();
                ISheet sheet = workbook.CreateSheet(_SheetName);

                //Create header for the columns
                IRow row1 = sheet.CreateRow(0);
                for (int j = 0; j < table.Columns.Count; j++)
                {
                    DataColumn column = table.Columns[j];
                    row1.CreateCell(j).SetCellValue(column.ColumnName);
                }

                // The styles are created once and shared by all cells instead of one per cell,
                // since workbooks cap the number of cell styles.
                ICellStyle style1 = workbook.CreateCellStyle();
                IDataFormat format = workbook.CreateDataFormat();
                style1.DataFormat = format.GetFormat("dd/MM/yyyy HH:mm:ss.000");
                ICellStyle style2 = workbook.CreateCellStyle();
                IDataFormat format2 = workbook.CreateDataFormat();
                // "0.00" changes only the display; the full double is stored in the cell.
                style2.DataFormat = format2.GetFormat("0.00");
                
                //loop through the rows and columns of the datatable and set in the excel file
                for (var i = 0; i < table.Rows.Count; i++)
                {
                    IRow row = sheet.CreateRow(i + 1);
                    for (var j = 0; j < table.Columns.Count; j++)
                    {
                        // DBNull cells give an empty string, and the Length check below skips
                        // them.
                        var value = table.Rows[i][j].ToString();
                        if (value != null)
                        {
                            if (value.Length > 0)
                            {
                                var cell = row.CreateCell(j); //Create cell
                                if (j < 1)//Set as string
                                    cell.SetCellValue(value);
                                else if (j == 1)//Set dt
                                {
                                    cell.SetCellValue((DateTime)table.Rows[i][j]);
                                    cell.CellStyle = style1;
                                }
                                else if (j > 1)
                                {
                                    // Parses the string made by ToString just above in the same
                                    // current culture, so the separators match.
                                    cell.SetCellValue(Convert.ToDouble(value));
                                    cell.CellStyle = style2;
                                }
                            }
                        }
                    }
                }

                 //set the width of each column in the sheet to be automatically adjusted to fit the cell contents
                for (var j = 0; j < table.Columns.Count; j++)
                {
                    // Runs after all cells are filled, because AutoSizeColumn measures their
                    // contents.
                    sheet.AutoSizeColumn(j);
                }
                #endregion
                #region Write with FileStream

                // File.Create overwrites an existing file at this path.
                FileStream file = System.IO.File.Create(excelFileName); //File is written here
                workbook.Write(file);
                file.Close();
                #endregion

            }
            catch (Exception)
            {
                return false;
            }
            if (System.IO.File.Exists(excelFileName))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Same sheet layout and cell rules as writeXLSFile, but in the .xlsx format with NPOI
        /// XSSF. It has no row check of its own and logs the exception before returning false.
        /// </summary>
        private bool writeXLSXFile(string excelFileName, DataTable table)
        {
            try
            {
                #region instantiate and create sheet
                string _SheetName = "Garviza ITS";//Sheetname
                XSSFWorkbook workbook = new XSSFWorkbook();
                ISheet sheet = workbook.CreateSheet(_SheetName);

                //Create header for the columns
                IRow row1 = sheet.CreateRow(0);
                for (int j = 0; j < table.Columns.Count; j++)
                {
                    DataColumn column = table.Columns[j];
                    row1.CreateCell(j).SetCellValue(column.ColumnName);
                }

                ICellStyle style1 = workbook.CreateCellStyle();
                IDataFormat format = workbook.CreateDataFormat();
                style1.DataFormat = format.GetFormat("dd/MM/yyyy HH:mm:ss.000");
                ICellStyle style2 = workbook.CreateCellStyle();
                IDataFormat format2 = workbook.CreateDataFormat();
                style2.DataFormat = format2.GetFormat("0.00");

                //loop through the rows and columns of the datatable and set in the excel file
                for (var i = 0; i < table.Rows.Count; i++)
                {
                    //create a row for each row of the datatable
                    IRow row = sheet.CreateRow(i + 1);
                    //now, create a cell for each column and set the value
                    //based on the type of each column
                    for (var j = 0; j < table.Columns.Count; j++)
                    {
                        var value = table.Rows[i][j].ToString();
                        if (value != null)
                        {
                            if (value.Length > 0)
                            {
                                var cell = row.CreateCell(j); //Create cell
                                if (j < 1)//Set as string
                                    cell.SetCellValue(value);
                                else if(j == 1)//Set dt
                                {
                                    cell.SetCellValue((DateTime)table.Rows[i][j]);
                                    cell.CellStyle = style1;
                                }    
                                else if (j > 1)
                                {
                                    cell.SetCellValue(Convert.ToDouble(value));
                                    cell.CellStyle = style2;
                                }
                                
                            }
                        }
                    }
                }

                //set the width of each column in the sheet to be automatically adjusted to fit the cell contents
                for (var j = 0; j < table.Columns.Count; j++)
                {
                    sheet.AutoSizeColumn(j);
                }
                #endregion
                #region Write with FileStream     
                // FileMode.Create truncates an existing file, and the using block closes the
                // stream after Write.
                using (FileStream stream = new FileStream(excelFileName, FileMode.Create, FileAccess.ReadWrite))
                {
                    workbook.Write(stream);
                    stream.Close();
                }
                #endregion

            }
            catch (Exception ex)
            {
                // The full exception goes only to the log; Export shows the user just a generic
                // error.
                _log.Error("Exception: " + ex.ToString());
                return false;
            }
            if (System.IO.File.Exists(excelFileName))
                return true;
            else
                return false;
        }

        #endregion Print and Export
    }
}
