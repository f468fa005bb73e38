/*
 * Extends the WinForms report viewer with ten XML layout slots: slot 0 holds the main report
 * definition and slots 1 to 9 hold subreport definitions. Each slot can be set as an XmlDocument
 * or as text. Text is parsed into a document, passed through the matching XML property, and the
 * viewer is then refreshed; reading it back gives indented XML. The main layout is loaded into
 * LocalReport as soon as it is assigned, while a subreport layout is loaded only once a name for
 * its slot is known. DocumentoSubsCacheXMLDefinir supplies those names by position, and the two
 * dictionaries share the slot number as their key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;
using System.Text;
using System.ComponentModel;
using System.Drawing.Design;

namespace Ideal.NET.Relatorio
{
    public class ReportViewer : Microsoft.Reporting.WinForms.ReportViewer
    {
        #region ...CachesXML...

        /// <summary>
        /// Layouts keyed by slot number: 0 is the main report and 1 to 9 are subreports; a slot has
        /// no entry until it is first assigned.
        /// </summary>
        private Dictionary<int,XmlDocument> _DocumentoXMLCache = null;

        /// <summary>
        /// Subreport names keyed by the same slot numbers. Slot 0 starts as "Principal", so the
        /// name list always includes it even before any subreport is named.
        /// </summary>
        private Dictionary<int, string> _subRelatorioNomes = null;

		public ReportViewer():base()
		{
            _DocumentoXMLCache = new Dictionary<int, XmlDocument>();

            _subRelatorioNomes = new Dictionary<int, string>(){
                { 0, "Principal" }
            };
		}

        /// <summary>
        /// Slot 0 must be assigned before this is read, because the dictionary gets key 0 only in
        /// the setter. Each assignment reloads the main report definition from the UTF-8 bytes of
        /// the document's OuterXml.
        /// </summary>
        public XmlDocument DocumentoCacheXML
        {
            get{ return _DocumentoXMLCache[0]; }
            set
            {
                _DocumentoXMLCache[0] = value;
				base.LocalReport.LoadReportDefinition(new MemoryStream(Encoding.UTF8.GetBytes(_DocumentoXMLCache[0].OuterXml)));
            }
        }

		/// <summary>
		/// The designer edits this as multiline text. Setting it parses the text, stores it in slot
		/// 0 and refreshes the report; reading it gives indented XML, or null when slot 0 is empty.
		/// </summary>
		[Editor(typeof(System.ComponentModel.Design.MultilineStringEditor),typeof(UITypeEditor))]
        public string DocumentoCacheString
        {
            get { return docCacheStringObter(0); }
            set { documentoCacheStringDefinir(0, value); }
        }

        #region ...SubRelatorio 1...

        public XmlDocument DocumentoSub1CacheXML
        {
            get {
                // An unset slot gives null, whichever other slots are set.
                if (_DocumentoXMLCache.ContainsKey(1))
                    return _DocumentoXMLCache[1];
                else
                    return null;
            }
            set
            {
                _DocumentoXMLCache[1] = value;
				// The layout is loaded once a name exists for this number in _subRelatorioNomes,
				// which only DocumentoSubsCacheXMLDefinir adds; until then it is only cached, and
				// DocumentoSubsCacheXMLDefinir loads it when it names the slot.
				if (_subRelatorioNomes.ContainsKey(1)) base.LocalReport.LoadSubreportDefinition(_subRelatorioNomes[1],new MemoryStream(Encoding.UTF8.GetBytes(_DocumentoXMLCache[1].OuterXml)));
            }
        }

		[Editor(typeof(System.ComponentModel.Design.MultilineStringEditor),typeof(UITypeEditor))]
        public string DocumentoSub1CacheString
        {
            get { return docCacheStringObter(1); }
            set { documentoCacheStringDefinir(1, value); }
        }

        #endregion

        #region ...SubRelatorio 2...

        /// <summary>
        /// Slots 2 to 9 follow the same rules as DocumentoSub1CacheXML; only the dictionary key
        /// changes.
        /// </summary>
        public XmlDocument DocumentoSub2CacheXML
        {
            get
            {
                if (_DocumentoXMLCache.ContainsKey(2))
                    return _DocumentoXMLCache[2];
                else
                    return null;
            }
            set
            {
                _DocumentoXMLCache[2] = value;
				if (_subRelatorioNomes.ContainsKey(2)) LocalReport.LoadSubreportDefinition(_subRelatorioNomes[2],new MemoryStream(Encoding.UTF8.GetBytes(_DocumentoXMLCache[2].OuterXml)));
            }
        }

		[Editor(typeof(System.ComponentModel.Design.MultilineStringEditor),typeof(UITypeEditor))]
        public string DocumentoSub2CacheString
        {
            get { return docCacheStringObter(2); }
            set { documentoCacheStringDefinir(2, value); }
        }

        #endregion

        #region ...SubRelatorio 3...

        public XmlDocument DocumentoSub3CacheXML
        {
            get
            {
                if (_DocumentoXMLCache.ContainsKey(3))
                    return _DocumentoXMLCache[3];
                else
                    return null;
            }
            set
            {
                _DocumentoXMLCache[3] = value;
				if (_subRelatorioNomes.ContainsKey(3)) LocalReport.LoadSubreportDefinition(_subRelatorioNomes[3],new MemoryStream(Encoding.UTF8.GetBytes(_DocumentoXMLCache[3].OuterXml)));
            }
        }

		[Editor(typeof(System.ComponentModel.Design.MultilineStringEditor),typeof(UITypeEditor))]
		public string DocumentoSub3CacheString
        {
            get { return docCacheStringObter(3); }
            set { documentoCacheStringDefinir(3, value); }
        }

        #endregion

        #region ...SubRelatorio 4...

        public XmlDocument DocumentoSub4CacheXML
        {
            get
            {
                if (_DocumentoXMLCache.ContainsKey(4))
                    return _DocumentoXMLCache[4];
                else
                    return null;
            }
            set
            {
                _DocumentoXMLCache[4] = value;
				if (_subRelatorioNomes.ContainsKey(4)) LocalReport.LoadSubreportDefinition(_subRelatorioNomes[4],new MemoryStream(Encoding.UTF8.GetBytes(_DocumentoXMLCache[4].OuterXml)));
            }
        }

		[Editor(typeof(System.ComponentModel.Design.MultilineStringEditor),typeof(UITypeEditor))]
		public string DocumentoSub4CacheString
        {
            get { return docCacheStringObter(4); }
            set { documentoCacheStringDefinir(4, value); }
        }

        #endregion

        #region ...SubRelatorio 5...

		public XmlDocument DocumentoSub5CacheXML
        {
            get
            {
                if (_DocumentoXMLCache.ContainsKey(5))
                    return _DocumentoXMLCache[5];
                else
                    return null;
            }
            set
            {
                _DocumentoXMLCache[5] = value;
                if (_subRelatorioNomes.ContainsKey(5)) LocalReport.LoadSubreportDefinition(_subRelatorioNomes[5]  , new MemoryStream( Encoding.UTF8.GetBytes( _DocumentoXMLCache[5].OuterXml )));
            }
        }

		[Editor(typeof(System.ComponentModel.Design.MultilineStringEditor),typeof(UITypeEditor))]
		public string DocumentoSub5CacheString
        {
            get { return docCacheStringObter(5); }
            set { documentoCacheStringDefinir(5, value); }
        }

        #endregion

        #region ...SubRelatorio 6...

        public XmlDocument DocumentoSub6CacheXML
        {
            get
            {
                if (_DocumentoXMLCache.ContainsKey(6))
                    return _DocumentoXMLCache[6];
                else
                    return null;
            }
            set
            {
                _DocumentoXMLCache[6] = value;
				if (_subRelatorioNomes.ContainsKey(6)) LocalReport.LoadSubreportDefinition(_subRelatorioNomes[6],new MemoryStream(Encoding.UTF8.GetBytes(_DocumentoXMLCache[6].OuterXml)));
            }
        }

		[Editor(typeof(System.ComponentModel.Design.MultilineStringEditor),typeof(UITypeEditor))]
		public string DocumentoSub6CacheString
        {
            get { return docCacheStringObter(6); }
            set { documentoCacheStringDefinir(6, value); }
        }

        #endregion

        #region ...SubRelatorio 7...

        public XmlDocument DocumentoSub7CacheXML
        {
            get
            {
                if (_DocumentoXMLCache.ContainsKey(7))
                    return _DocumentoXMLCache[7];
                else
                    return null;
            }
            set
            {
                _DocumentoXMLCache[7] = value;
				if (_subRelatorioNomes.ContainsKey(7)) LocalReport.LoadSubreportDefinition(_subRelatorioNomes[7],new MemoryStream(Encoding.UTF8.GetBytes(_DocumentoXMLCache[7].OuterXml)));
            }
        }

		[Editor(typeof(System.ComponentModel.Design.MultilineStringEditor),typeof(UITypeEditor))]
		public string DocumentoSub7CacheString
        {
            get { return docCacheStringObter(7); }
            set { documentoCacheStringDefinir(7, value); }
        }

        #endregion

        #region ...SubRelatorio 8...

        public XmlDocument DocumentoSub8CacheXML
        {
            get
            {
                if (_DocumentoXMLCache.ContainsKey(8))
                    return _DocumentoXMLCache[8];
                else
                    return null;
            }
            set
            {
                _DocumentoXMLCache[8] = value;
				if (_subRelatorioNomes.ContainsKey(8)) LocalReport.LoadSubreportDefinition(_subRelatorioNomes[8],new MemoryStream(Encoding.UTF8.GetBytes(_DocumentoXMLCache[8].OuterXml)));
            }
        }

		[Editor(typeof(System.ComponentModel.Design.MultilineStringEditor),typeof(UITypeEditor))]
		public string DocumentoSub8CacheString
        {
            get { return docCacheStringObter(8); }
            set { documentoCacheStringDefinir(8, value); }
        }

        #endregion

        #region ...SubRelatorio 9...

        public XmlDocument DocumentoSub9CacheXML
        {
            get
            {
                if (_DocumentoXMLCache.ContainsKey(9))
                    return _DocumentoXMLCache[9];
                else
                    return null;
            }
            set
            {
                _DocumentoXMLCache[9] = value;
				if (_subRelatorioNomes.ContainsKey(9)) LocalReport.LoadSubreportDefinition(_subRelatorioNomes[9],new MemoryStream(Encoding.UTF8.GetBytes(_DocumentoXMLCache[9].OuterXml)));
            }
        }

		[Editor(typeof(System.ComponentModel.Design.MultilineStringEditor),typeof(UITypeEditor))]
		public string DocumentoSub9CacheString
        {
            get { return docCacheStringObter(9); }
            set { documentoCacheStringDefinir(9, value); }
        }

        #endregion

        /// <summary>
        /// Returns "Principal" followed by every subreport name stored so far, including names
        /// whose slot never received a layout.
        /// </summary>
        public string[] DocumentoCacheNomesListar()
        {
            return _subRelatorioNomes.Values.ToArray();
        }

		/// <summary>
		/// Numbers each entry by its position in the dictionary's enumeration, starting at 1. For
		/// example, {"Itens": a, "Totais": null} names slot 1 "Itens" and loads a into it, and
		/// names slot 2 "Totais". A null input does nothing.
		/// </summary>
		public void DocumentoSubsCacheXMLDefinir(Dictionary<string, XmlDocument> SubRelatorios)
		{
			if (SubRelatorios != null)
			{		
				foreach( KeyValuePair<string, XmlDocument> relatorio in SubRelatorios.ToArray() )
				{
					// IndexOf finds exactly one match, because dictionary keys are unique; the
					// position plus one is the slot number.
					var numero = SubRelatorios.ToList().IndexOf(relatorio) + 1;
                    var nuRelatorio = numero;

					// A null value in the input falls back to whatever layout slot already holds,
					// so a layout cached before the name arrived is still loaded.
					var relat = relatorio.Value ?? (_DocumentoXMLCache.ContainsKey(nuRelatorio) ? _DocumentoXMLCache[nuRelatorio] : null);
                    // The name is stored even when the XML is null, so a later string or XML
                    // assignment to this slot can find it; a layout already cached for the slot is
                    // loaded under it.
                    _subRelatorioNomes[nuRelatorio] = relatorio.Key;

					// Only a non-null layout reaches the slot setters; a null entry with no cached
					// layout just records the name.
					if (relat != null)
					{
						switch( nuRelatorio)
						{
							case 1:
								DocumentoSub1CacheXML = relat;
								break;
							case 2:
								DocumentoSub2CacheXML = relat;
								break;
							case 3:
								DocumentoSub3CacheXML = relat;
								break;
							case 4:
								DocumentoSub4CacheXML = relat; 
								break;
							case 5:
								DocumentoSub5CacheXML = relat;
								break;
							case 6:
								DocumentoSub6CacheXML = relat;  
								break;
							case 7:
								DocumentoSub7CacheXML = relat;
								break;
							case 8:
								DocumentoSub8CacheXML = relat;
								break;
							case 9:
								DocumentoSub9CacheXML = relat;
								break;
							// A dictionary with more than nine entries still stores the extra
							// names, but their layouts go nowhere. An exception is raised only
							// while a debugger is attached.
							default:		
								if (System.Diagnostics.Debugger.IsAttached)
									throw new NotImplementedException(string.Format("Não foi possível definir o SubReport número {0}. Verfique a necessídade de acrescentar variações de SubReport no visualizador.", numero));
								break;
						}
					}
				}
			}
		}

        /// <summary>
        /// Returns null for an empty slot. Otherwise it writes the document through an indented
        /// UTF-8 writer into memory and reads the result back as a string, so the designer shows
        /// one element per line.
        /// </summary>
        private string docCacheStringObter(Int32 nuRelatorio)
        {
			var xml = _DocumentoXMLCache.ContainsKey( nuRelatorio) ? _DocumentoXMLCache[nuRelatorio] : null;
            var xmlString = xml != null ? xml.OuterXml : null;
            if (xmlString == null)
                return null;

        
            using (var stream = new MemoryStream())
            using (var xmlWriter = new XmlTextWriter(stream, Encoding.UTF8))
            {
                xmlWriter.Formatting = Formatting.Indented;

                xml.Save(xmlWriter);
                // Rewinds the memory stream so the reader starts from the first byte the writer
                // produced, not from the end.
                stream.Seek(0, SeekOrigin.Begin);
                using (var sReader = new StreamReader(stream))
                {
                    var result = sReader.ReadToEnd();
                    xmlWriter.Close();
                    return result;
                }
            }
        }

        /// <summary>
        /// Sends parsed text to the property for the given slot, then refreshes the viewer so the
        /// change is shown.
        /// </summary>
        private void documentoCacheStringDefinir( Int32 nuRelatorio, String valor)
        {
            var xml = new XmlDocument();
            // Malformed text throws here, before any slot or loaded definition is touched.
            xml.LoadXml(valor);
            if (nuRelatorio == 0)
            DocumentoCacheXML = xml;
            else if (nuRelatorio == 1)
            DocumentoSub1CacheXML = xml;
            else if (nuRelatorio == 2)
            DocumentoSub2CacheXML = xml;
            else if (nuRelatorio == 3)
            DocumentoSub3CacheXML = xml;
            else if (nuRelatorio == 4)
            DocumentoSub4CacheXML = xml;
            else if (nuRelatorio == 5)
                DocumentoSub5CacheXML = xml;
            else if (nuRelatorio == 6)
                DocumentoSub6CacheXML = xml;
            else if (nuRelatorio == 7)
                DocumentoSub7CacheXML = xml;
            else if (nuRelatorio == 8)
                DocumentoSub8CacheXML = xml;
            else if (nuRelatorio == 9)
                DocumentoSub9CacheXML = xml;
            else
            {
                // A slot number above 9 stores nothing. Without a debugger attached it falls
                // through silently and the refresh below still runs.
                if (System.Diagnostics.Debugger.IsAttached)
                    throw new NotImplementedException(string.Format("Não foi possível definir o SubReport número {0}. Verfique a necessídade de acrescentar variações de SubReport no visualizador.", nuRelatorio));
            }
            // Runs after every branch, including the out-of-range one.
            base.RefreshReport();
        }

        #endregion

    }
}
