/*
 * Prints a LocalReport without showing it. It renders each page as an EMF image into its own
 * memory stream, then draws those images onto a PrintDocument one page at a time. Imprimir builds
 * the render settings from the report's page settings, collects the streams through the
 * streamObter callback, picks a printer and starts printing. PrintPage walks the streams using
 * _paginaAtual. Dispose closes the streams, and Imprimir calls it first, so one instance can print
 * repeatedly.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Text;
using Microsoft.Reporting.WinForms;

namespace Ideal.NET.Relatorio
{
    public class ReportViewerImpressao : IDisposable
    {
        /// <summary>
        /// Index of the next page stream to draw; it is reset to 0 before each print run.
        /// </summary>
        private int _paginaAtual;
        private IList<Stream> _streams;

        /// <summary>
        /// Used as the render callback, so its arguments are ignored. Each new stream is kept in
        /// _streams, both to become a page and so Dispose can close it.
        /// </summary>
        private Stream streamObter(string name, string fileNameExtension, Encoding encoding, string mimeType, bool willSeek)
        {
            Stream stream = new MemoryStream();
            _streams.Add(stream);
            return stream;
        }

        /// <summary>
        /// Scales the current page image to the whole page. It then asks for another page while
        /// unused streams remain; with three streams, the third call moves the index to 3 and
        /// stops.
        /// </summary>
        private void PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs ev)
        {
            using var pageImage = new Metafile(_streams[_paginaAtual]);

            ev.Graphics.DrawImage(pageImage, ev.PageBounds);
            _paginaAtual++;
            ev.HasMorePages = (_paginaAtual < _streams.Count);
        }

        /// <summary>
        /// Imprimi o relatorio do visualizador
        /// </summary>
        public void Imprimir(LocalReport Report, String Impressora = null, System.Drawing.Printing.PrinterSettings ImpressaoConfigs = null)
        {
            var laminas = Report.GetDefaultPageSettings();
            var margens = laminas.Margins;
            var papel = laminas.PaperSize;
            var paisagem = laminas.IsLandscape;
            // Sizes are in hundredths of an inch, and landscape swaps them. For example, a 850 x
            // 1100 paper in landscape renders as 11.00in wide and 8.50in high.
            var largura = (!paisagem) ? papel.Width : papel.Height;
            var altura = (!paisagem) ? papel.Height : papel.Width;

            // US number formatting keeps the decimal point, such as 8.50in, under cultures that
            // would write 8,50.
            string deviceInfo = string.Format(CultureInfo.GetCultureInfo("EN-us").NumberFormat,
                "<DeviceInfo>" +
                    "  <OutputFormat>EMF</OutputFormat>" +
                    "  <PageWidth>{0:0.00}in</PageWidth>" +
                    "  <PageHeight>{1:0.00}in</PageHeight>" +
                    "  <MarginTop>{2:0.00}in</MarginTop>" +
                    "  <MarginLeft>{3:0.00}in</MarginLeft>" +
                    "  <MarginRight>{4:0.00}in</MarginRight>" +
                    "  <MarginBottom>{5:0.00}in</MarginBottom>" +
                    "</DeviceInfo>",
                (largura / (decimal)100), (altura / (decimal)100), 
                margens.Top / (decimal)100, margens.Left / (decimal)100, margens.Right / (decimal)100, margens.Bottom / (decimal)100
                );



            // The page streams of an earlier call are closed before new ones are rendered.
            Dispose();
            _streams = new List<Stream>();
            Warning[] warnings;
            // Render calls streamObter for each stream it writes, so _streams ends with one EMF
            // page per entry.
            Report.Render("Image", deviceInfo, this.streamObter, out warnings);
            // Rewound so each Metafile reads its page from the start.
            foreach (Stream stream in this._streams)
                stream.Position = 0;

            this._paginaAtual = 0;


            // With no rendered pages, no print job is started.
            if (_streams == null || _streams.Count == 0)
                return;
            
            using System.Drawing.Printing.PrintDocument printDoc =  new System.Drawing.Printing.PrintDocument();

            if (ImpressaoConfigs != null)
                printDoc.PrinterSettings = ImpressaoConfigs;
            else
            {
                // A blank name, "padrao" or "default" selects the system default printer. The
                // comparison ignores case and accents, so "PADRÃO" also matches.
                if (string.IsNullOrWhiteSpace(Impressora) || string.Compare(Impressora, "padrao", CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreNonSpace) == 0 || string.Compare(Impressora, "default", CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreNonSpace) == 0)
                    Impressora = new System.Drawing.Printing.PrinterSettings().PrinterName;

                printDoc.PrinterSettings.PrinterName = Impressora;
            }

            printDoc.DefaultPageSettings.PaperSize = laminas.PaperSize;
            printDoc.DefaultPageSettings.Landscape = laminas.IsLandscape;
            printDoc.DefaultPageSettings.Margins = laminas.Margins;

            // An unknown printer name shows a message instead of printing.
            if (!printDoc.PrinterSettings.IsValid)
            {
                var caption = string.Format("Não foi possível localizar a impressora \"{0}\".", Impressora);
                System.Windows.Forms.MessageBox.Show(caption, "Print Error");
            }
            else
            {
                // Print raises PrintPage repeatedly until PrintPage sets HasMorePages to false.
                printDoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(PrintPage);
                printDoc.Print();
            }
        }

        public void Dispose()
        {
            if (this._streams != null)
            {
                foreach (Stream stream in this._streams)
                    stream.Close();
                this._streams = null;
            }
        }
    }
}
