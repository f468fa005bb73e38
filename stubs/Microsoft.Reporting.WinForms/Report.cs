// Stand-in for the report definition side of Microsoft.Reporting.WinForms, which no registry here
// serves. A renderer is not rebuilt: the report keeps its layout (RDLC) and the data sources it is
// given, reads the DataSet and ReportParameter names of the layout, and Render returns the layout's
// bytes whatever the format; sub-report layouts and parameter values are not kept, as nothing reads
// them back. Only the members Ideal.NET.Relatorio calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;

namespace Microsoft.Reporting.WinForms
{
    public delegate Stream CreateStreamCallback(string name, string extension, Encoding encoding, string mimeType, bool willSeek);

    public class Warning
    {
    }

    public class ReportParameter
    {
        /// <summary>
        /// The name and value are dropped in this stub; the library's ReportParameter keeps them as
        /// Name and Values.
        /// </summary>
        public ReportParameter(string name, string value)
        {
        }
    }

    public class ReportParameterInfo
    {
        public string Name { get; internal set; }
    }

    public class ReportDataSource
    {
        /// <summary>
        /// The name is not kept here, unlike the library, where it becomes the data source's Name.
        /// The IEnumerable constructor below does the same.
        /// </summary>
        public ReportDataSource(string name, DataTable dataSourceValue)
        {
            Value = dataSourceValue;
        }
        public ReportDataSource(string name, IEnumerable dataSourceValue)
        {
            Value = dataSourceValue;
        }
        public object Value { get; }
    }

    public class ReportPageSettings
    {
        public Margins Margins { get; internal set; }
        public PaperSize PaperSize { get; internal set; }
        public bool IsLandscape { get; internal set; }
    }

    public class SubreportProcessingEventArgs : EventArgs
    {
        public IList<string> DataSourceNames { get; internal set; }
        public IList<ReportDataSource> DataSources { get; } = new List<ReportDataSource>();
    }

    public abstract class Report
    {
        private byte[] _definicao;

        public void LoadReportDefinition(Stream report)
        {
            _definicao = bytesLer(report);
        }

        public void LoadSubreportDefinition(string reportName, Stream report)
        {
        }

        private static byte[] bytesLer(Stream fluxo)
        {
            using (var memoria = new MemoryStream())
            {
                fluxo.CopyTo(memoria);
                return memoria.ToArray();
            }
        }

        internal XmlDocument DefinicaoObter()
        {
            if (_definicao == null)
                return null;
            var documento = new XmlDocument();
            using (var memoria = new MemoryStream(_definicao))
                documento.Load(memoria);
            return documento;
        }

        private IEnumerable<string> nomesObter(string elemento)
        {
            var documento = DefinicaoObter();
            if (documento == null)
                return Enumerable.Empty<string>();
            return documento.GetElementsByTagName(elemento).OfType<XmlElement>().Select(e => e.GetAttribute("Name"));
        }

        public IList<string> GetDataSourceNames()
        {
            return nomesObter("DataSet").ToList();
        }

        public IList<ReportParameterInfo> GetParameters()
        {
            return nomesObter("ReportParameter").Select(n => new ReportParameterInfo { Name = n }).ToList();
        }

        /// <summary>
        /// Does nothing in this stub, whereas the library's SetParameters applies the values to the
        /// report.
        /// </summary>
        public void SetParameters(ReportParameter parameter)
        {
        }

        /// <summary>
        /// Only cm sizes of the layout's Page are read here, and the paper is always named A4 with
        /// fixed margins of 39. The library takes paper and margins from the report definition.
        /// </summary>
        public ReportPageSettings GetDefaultPageSettings()
        {
            var pagina = DefinicaoObter()?.GetElementsByTagName("Page").OfType<XmlElement>().FirstOrDefault();
            int largura = centesimosPolegada(pagina?["PageWidth"]?.InnerText, 827);
            int altura = centesimosPolegada(pagina?["PageHeight"]?.InnerText, 1169);
            return new ReportPageSettings
            {
                PaperSize = new PaperSize("A4", Math.Min(largura, altura), Math.Max(largura, altura)),
                Margins = new Margins(39, 39, 39, 39),
                IsLandscape = largura > altura
            };
        }

        private static int centesimosPolegada(string medida, int padrao)
        {
            if (medida != null && medida.EndsWith("cm")
                && double.TryParse(medida.Substring(0, medida.Length - 2), NumberStyles.Float, CultureInfo.InvariantCulture, out var cm))
                return (int)Math.Round(cm / 2.54 * 100);
            return padrao;
        }

        public byte[] Render(string format, string deviceInfo, out string mimeType, out string encoding,
            out string fileNameExtension, out string[] streams, out Warning[] warnings)
        {
            mimeType = "application/octet-stream";
            encoding = null;
            fileNameExtension = (format ?? "").ToLower();
            streams = new string[0];
            warnings = new Warning[0];
            return _definicao ?? new byte[0];
        }
    }

    public class LocalReport : Report
    {
        /// <summary>
        /// Never raised in this stub; the library raises it for each subreport while processing.
        /// </summary>
        public event EventHandler<SubreportProcessingEventArgs> SubreportProcessing;

        public IList<ReportDataSource> DataSources { get; } = new List<ReportDataSource>();

        public string ReportEmbeddedResource
        {
            set
            {
                var assembly = AppDomain.CurrentDomain.GetAssemblies()
                    .First(a => !a.IsDynamic && a.GetManifestResourceNames().Contains(value));
                using (var stream = assembly.GetManifestResourceStream(value))
                    LoadReportDefinition(stream);
            }
        }

        /// <summary>Renders no pages: the callback is never asked for a stream.</summary>
        public void Render(string format, string deviceInfo, CreateStreamCallback createStream, out Warning[] warnings)
        {
            warnings = new Warning[0];
        }
    }
}
