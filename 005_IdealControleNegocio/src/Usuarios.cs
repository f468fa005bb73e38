/*
 * Loads, lists, saves and deletes users through the data layer and turns a user row into a
 * dictionary for callers. Both Obter overloads and ConsiderandoHierarquiaObter fetch one row and
 * pass it to dicionarioObter, which returns null when no row was found. Listar returns the table
 * itself, optionally with a blank first row. DicaObter builds a short text from such a dictionary,
 * and the other methods forward to the data layer unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using Ideal.Controle.Utilidades;
using System.Drawing;
using Atualizacao;

namespace Ideal.Controle.Negocio
{
    public class Usuarios : NegocioBase<Dados.Usuarios>
    {
        public Usuarios() { }

        /// <summary>
        /// The row is looked up by name, password, version and optional action. Because
        /// dicionarioObter gets false, the photo comes back as an Image.
        /// </summary>
        public Dictionary<string, object> Obter(string nmUsuario, string deSenha, string deVersao, string acao = null)
        {
            DataRow drSaida = Dados.Obter(nmUsuario, deSenha, deVersao, acao);

            var d = dicionarioObter(drSaida, false);

            return d;
        }

        public Dictionary<string, object> Obter(int idUsuario, bool? ImagemComoBytes = false)
        {
            // The seventh data-layer argument is true only when ImagemComoBytes is null. Only the
            // first row is used, and an empty table gives a null result.
            DataTable dtUsuarios = Dados.Listar(idUsuario, null, null, null, null, false, !ImagemComoBytes.HasValue, null, null);
            DataRow dr = (dtUsuarios.Rows.Count > 0 ? dtUsuarios.Rows[0] : null);

            // When ImagemComoBytes is true, imgUsuario stays a byte array; false or null converts
            // it to an Image.
            var d = dicionarioObter(dr, ImagemComoBytes);

            return d;
        }

        public DataTable Listar(int? idUsuarioIgnorar = null, bool InativosIgnorar = false, bool VazioIncluir = false)
        {
            // Listing always passes true in the seventh position, and idUsuarioIgnorar goes
            // second. The blank row goes in at index 0, as in the other business lists.
            DataTable dtSaida = Dados.Listar(null, idUsuarioIgnorar, null, null, null, InativosIgnorar, true, null, null);
            if (!VazioIncluir)
                return dtSaida;

            DataRow drVazio = dtSaida.NewRow();
            dtSaida.Rows.InsertAt(drVazio, 0);

            return dtSaida;
        }

        public Dictionary<string, object> ConsiderandoHierarquiaObter(int idUsuario, int idUsuarioSolicitante)
        {
            // The requesting user goes in the third data-layer position, which Obter leaves null.
            // The photo comes back as an Image.
            DataTable dtUsuarios = Dados.Listar(idUsuario, null, idUsuarioSolicitante, null, null, false, true, null, null);
            DataRow dr = (dtUsuarios.Rows.Count > 0 ? dtUsuarios.Rows[0] : null);
            return dicionarioObter(dr, false);
        }

        /// <summary>
        /// A null row gives null. usu_maquina and usu_maquProc are always present as keys but are
        /// read only if the table has those columns. usu_maquina is trimmed, and a null value
        /// becomes "" when the column exists, while both keys are null when their column is absent.
        /// imgSituacao uses the unscaled resource pictures, unlike the DPI-scaled icons in
        /// UsuarioLigacoes.
        /// </summary>
        static Dictionary<string, object> dicionarioObter(DataRow usuario, bool? ImagemComoBytes)
        {
            Dictionary<string, object> usuarioD = null;
            if (usuario != null)
            {
                usuarioD = new Dictionary<string, object>()
                                            {
                                                { "idUsuario", usuario["idUsuario"].ValorObter<int>() },
                                                { "nmUsuario", usuario["nmUsuario"].ValorObter<string>() },
                                                { "deEMail", usuario["deEMail"].ValorObter<string>() },
                                                { "imgUsuario", ImagemComoBytes == true ? (object)usuario["imgUsuario"].ValorObter<byte[]>() : Desenho.BytesParaImagem(usuario["imgUsuario"].ValorObter<byte[]>()) },
                                                { "btOnline", usuario["btOnline"].ValorObter<bool>() },
                                                { "deSituacao", usuario["deSituacao"].ValorObter<string>() },
                                                { "imgSituacao", usuario["btOnline"].ValorObter<bool>() ? (usuario["btExecutando"].ValorObter<bool>() ? Utilidades.Properties.Resources.ocupado : Utilidades.Properties.Resources.online) : Utilidades.Properties.Resources.offline },
                                                { "btInativo", usuario["btInativo"].ValorObter<bool>() },
                                                { "btAdministrador", usuario["btAdministrador"].ValorObter<bool>() },
                                                { "btLeitura", usuario["btLeitura"].ValorObter<bool>() },
                                                { "btEMailNotificacao", usuario["btEMailNotificacao"].ValorObter<bool>() },
                                                { "idParceiro", usuario["idParceiro"].ValorObter<int?>() },
                                                { "idUsuarioPai", usuario["idUsuarioPai"].ValorObter<int?>() },
                                                { "btVersaoObrigatoria", usuario["btVersaoObrigatoria"].ValorObter<bool>() },
                                                { "nuTelefone", usuario["nuTelefone"].ValorObter<string>() },
                                                { "hrPontoIni", usuario["hrPontoIni"].ValorObter<DateTime?>() },
                                                { "hrPontoFin", usuario["hrPontoFin"].ValorObter<DateTime?>() },
                                                { "usu_maquina", usuario.Table.Columns.Contains("usu_maquina") ? (usuario["usu_maquina"].ValorObter<string>() ?? "").Trim() : null },
                                                { "usu_maquProc", usuario.Table.Columns.Contains("usu_maquProc") ? usuario["usu_maquProc"].ValorObter<int?>() : default }
                                            };
            }
            return usuarioD;
        }

        public void InformacoesSalvar(int idUsuario, Image Imagem)
        {
            Dados.InformacoesSalvar(idUsuario, Imagem);
        }

        public void SenhaAlterar(int idUsuario, string deSenha)
        {
            Dados.SenhaAlterar(idUsuario, deSenha);
        }

        public void Excluir(int? idUsuario)
        {
            Dados.Excluir(idUsuario);
        }

        public void Salvar(int? idUsuario, string nmUsuario, string deEMail, bool btInativo, bool btAdministrador, bool btLeitura, bool btEMailNotificacao, int? idParceiro, int? idParceiroPai, string nmCargo, string deSenha, bool btVersaoObrigatoria, string nuTelefone, DateTime? hrPontoIni, DateTime? hrPontoFin)
        {
            Dados.Salvar(idUsuario, nmUsuario, deEMail, btInativo, btAdministrador, btLeitura, btEMailNotificacao, idParceiro, idParceiroPai, nmCargo, deSenha, btVersaoObrigatoria, nuTelefone, hrPontoIni, hrPontoFin);
        }

        /// <summary>
        /// Builds the name line, then an e-mail line and a "Fone " line only when those values are
        /// non-empty, each ending with a newline. For nmUsuario "abc", an empty deEMail and
        /// nuTelefone "123", the result is "abc", newline, "Fone 123", newline. dicionarioObter
        /// always sets these three keys, and each value is cast to string.
        /// </summary>
        public static string DicaObter(Dictionary<string, object> Usuario)
        {
            var _nmUsuario = (string)Usuario["nmUsuario"];
            var _deEMail = (string)Usuario["deEMail"];
            var _nuTelefone = (string)Usuario["nuTelefone"];
            var _msgToolTipUsuario = _nmUsuario + Environment.NewLine +
                                     (!String.IsNullOrEmpty(_deEMail) ? _deEMail + Environment.NewLine : String.Empty) +
                                     (!String.IsNullOrEmpty(_nuTelefone) ? "Fone " + _nuTelefone + Environment.NewLine : String.Empty);
            return _msgToolTipUsuario;
        }

        public DataTable AgendaListar(DateTime dtAgenda)
        {
            DataTable dtAgendaSaida = Dados.AgendaListar(dtAgenda);
            return dtAgendaSaida;
        }
    }
}
