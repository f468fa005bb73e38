/*
 * Handles users: login check, listing, profile images, password change, save, delete and the
 * agenda list. SenhaCriptografar hashes passwords in one of two forms. Salvar and SenhaAlterar
 * always write the UtilWeb.SHA1HashObter form. Obter accepts either form and rewrites a stored
 * GetHashCode form to the other after a successful check.
 */
namespace Ideal.Controle.Dados
{
    using Ideal.Controle.Utilidades;
    using System;
    using System.Collections.Generic;
    using System.Data;

    public class Usuarios
    {
        public Usuarios()
        {

        }

        public DataRow Obter(string nmUsuario, string deSenha, string deVersao, string acao = null)
        {
            // Looks the user up by name only, with ImagensIgnorar true and no password sent to the
            // listing. Only the first returned row is checked.
            DataTable dt = this.Listar(null, null, null, nmUsuario, null, false, true, deVersao, acao);
            DataRow dr = dt.Rows.Count > 0 ? dt.Rows[0] : null;

            if (dr != null)
            {
                // Despite the names, passBancoNova is the GetHashCode form (PadraoAntigo true) and
                // passBancoAntiga is the SHA1HashObter form. Both are built from the name as
                // stored, not as typed.
                var passBancoNova = SenhaCriptografar(dr["nmUsuario"].ValorObter<string>(), deSenha, true);
                var passBancoAntiga = SenhaCriptografar(dr["nmUsuario"].ValorObter<string>(), deSenha, false);
                bool bNova = dr["deSenha"].ValorObter<string>() == passBancoNova;
                bool bAntiga = dr["deSenha"].ValorObter<string>() == passBancoAntiga;
                // Either match returns the row. A wrong password returns null, the same as an
                // unknown user.
                if (bNova | bAntiga)
                {
                    //Caso a senha esteja no padrão antigo, atualizar ela para o novo
                    if (bNova)
                    {
                        // A match on the GetHashCode form rewrites deSenha to the SHA1HashObter
                        // form, so the next login matches bAntiga. The update is keyed by the
                        // nmUsuario argument and passes its two values positionally.
                        string sql = @"update Usuario set deSenha = @deSenha where nmUsuario = @nmUsuario";
                        Sistema.SQLExecutar(sql, new object[] { passBancoAntiga, nmUsuario });
                    }
                    return dr;
                }
                else
                    return null;
            }
            else
                return null;
        }

        public DataTable Listar(int? idUsuario, int? idUsuarioIgnorar = null, int? idUsuarioPai = null, string nmUsuario = null, string deSenha = null, bool InativosIgnorar = false, bool ImagensIgnorar = false, string deVersao = null, string acao = null)
        {
            string sql = @"execute UsuariosListar @idUsuario, @idUsuarioIgnorar, @idUsuarioPai, @nmUsuario, @deSenha, @InativosIgnorar, @ImagensIgnorar, @deVersao, @acao";

            // The values go positionally, in an object array whose order matches the nine @ names.
            DataTable dt = Sistema.SQLExecutar(sql, new object[] { idUsuario, idUsuarioIgnorar, idUsuarioPai, nmUsuario, deSenha, InativosIgnorar, ImagensIgnorar, deVersao, acao });

            return dt;
        }

        public void InformacoesSalvar(int idUsuario, System.Drawing.Image Imagem)
        {
            string imgCompleta = null;
            string imgPequena = null;
            // A null image stores null for both sizes. Otherwise two PNG versions are made: one
            // through ImagemTamanhoMaximoEnquadrarSeMaior at 640x480 and one through
            // ImagemTamanhoForcadoEnquadrar at 64x48. Each is sent as Base64 text.
            if (Imagem != null)
            {
                imgCompleta = Convert.ToBase64String(Atualizacao.Desenho.ImagemParaBytes(Atualizacao.Desenho.ImagemTamanhoMaximoEnquadrarSeMaior(Imagem, 640, 480), System.Drawing.Imaging.ImageFormat.Png, 50));
                imgPequena = Convert.ToBase64String(Atualizacao.Desenho.ImagemParaBytes(Atualizacao.Desenho.ImagemTamanhoForcadoEnquadrar(Imagem, 64, 48), System.Drawing.Imaging.ImageFormat.Png, 50));
            }

            Sistema.SQLExecutar(@"execute UsuarioInfoSalvar @idUsuario, @imgUsuario, @imgUsuarioPequena", new object[] { idUsuario, imgCompleta, imgPequena });
        }

        public void SenhaAlterar(int UsuarioId, string Senha)
        {
            // Fetches the user first, so the hash uses the stored nmUsuario. An unknown id leaves
            // the method doing nothing.
            DataRowCollection drs = Listar(UsuarioId).Rows;
            DataRow dr = drs.Count > 0 ? drs[0] : null;

            if (dr != null)
            {
                string sql = @"update Usuario set deSenha = @deSenha where idUsuario = @idUsuario";

                Dictionary<string, dynamic> dcParametros = new Dictionary<string, dynamic>();
                dcParametros.Add("idUsuario", dr["idUsuario"].ValorObter<int>());
                dcParametros.Add("deSenha", SenhaCriptografar(dr["nmUsuario"].ValorObter<string>(), Senha, false));

                Sistema.SQLExecutar(sql, dcParametros);
            }
        }

        /// <summary>
        /// With PadraoAntigo true, returns the decimal text of GetHashCode of "name=password". With
        /// false, returns UtilWeb.SHA1HashObter of a fixed prefix followed by the same text.
        /// </summary>
        private static string SenhaCriptografar(string Usuario, string Senha, bool PadraoAntigo = false)
        {
            string pass = null;
            if (PadraoAntigo)
                pass = (Usuario + "=" + Senha).GetHashCode().ToString();
            else
                pass = UtilWeb.SHA1HashObter("iControle2021-*" + Usuario + "=" + Senha);

            return pass;
        }

        public void Excluir(int? idUsuario)
        {
            // A null id makes Excluir a no-op.
            if (idUsuario.HasValue)
            {
                string sql = @"execute UsuarioExcluir @idUsuario";
                Dictionary<string, dynamic> dcParametros = new Dictionary<string, dynamic>();
                dcParametros.Add("idUsuario", idUsuario);

                Sistema.SQLExecutar(sql, dcParametros);
            }
        }

        public void Salvar(int? idUsuario, string nmUsuario, string deEMail, bool btInativo, bool btAdministrador, bool btLeitura, bool btEMailNotificacao, int? idParceiro, int? idUsuarioPai, string nmCargo, string deSenha, bool btVersaoObrigatoria, string nuTelefone, DateTime? hrPontoIni, DateTime? hrPontoFin)
        {
            // A null, empty or whitespace password is sent as given rather than hashed. Any other
            // value is hashed in the SHA1HashObter form with the nmUsuario argument.
            if (!string.IsNullOrWhiteSpace(deSenha))
                deSenha = SenhaCriptografar(nmUsuario, deSenha, false);

            // The block comment inside the SQL text leaves connection time and images out of this
            // call. Images are written by InformacoesSalvar instead.
            string sql = @"execute UsuarioSalvar @idUsuario, @nmUsuario, @deEmail, @deSenha, /*@dhConexaoAtualizacao, @imgUsuario, @imgUsuarioPequena,*/ @btInativo, @btAdministrador, @btLeitura, @btEMailNotificacao, @btVersaoObrigatoria, @idParceiro, @idUsuarioPai, @nmCargo, @nuTelefone, @hrPontoIni, @hrPontoFin";

            Dictionary<string, dynamic> dcParametros = new Dictionary<string, dynamic>();
            dcParametros.Add("idUsuario", idUsuario);
            dcParametros.Add("nmUsuario", nmUsuario);
            dcParametros.Add("deEmail", deEMail);
            dcParametros.Add("deSenha", deSenha);
            dcParametros.Add("btInativo", btInativo);
            dcParametros.Add("btAdministrador", btAdministrador);
            dcParametros.Add("btLeitura", btLeitura);
            dcParametros.Add("btEMailNotificacao", btEMailNotificacao);
            dcParametros.Add("btVersaoObrigatoria", btVersaoObrigatoria);
            dcParametros.Add("idParceiro", idParceiro);
            dcParametros.Add("idUsuarioPai", idUsuarioPai);
            dcParametros.Add("nmCargo", nmCargo);
            dcParametros.Add("nuTelefone", nuTelefone);
            dcParametros.Add("hrPontoIni", hrPontoIni);
            dcParametros.Add("hrPontoFin", hrPontoFin);

            Sistema.SQLExecutar(sql, dcParametros);
        }

        public DataTable AgendaListar(DateTime dtAgenda)
        {
            string sql = @"execute AgendaListar @dtAgenda";

            DataTable dt = Sistema.SQLExecutar(sql, new object[] { dtAgenda });

            return dt;
        }
    }
}
