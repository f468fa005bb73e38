/*
 * Maintains partner records through one form: a grid lists partners from Negocio.Parceiros,
 * filtered by the hide-inactive box and two three-state license filters, and double-click or Enter
 * copies the current row into the edit fields. The hidden txtidParceiro box holds the key of the
 * loaded partner; saving and deleting read it, then clear the fields and reload the grid. Three
 * radio buttons choose which of three group boxes, placed on the same spot, is visible. The
 * license button reads the row's software and connection settings, runs a license dialog or
 * rewrites the expiry stored in a remote database, and saves the returned dates. Other buttons
 * start remote access tools, copy connection fields to the clipboard, or pass e-mail addresses of
 * selected rows to frmEMail.
 */
using Atualizacao;
using Ideal.Controle.Negocio;
using Ideal.Controle.Windows.Properties;
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using static Ideal.Controle.Utilidades.Extensao;

namespace Ideal.Controle.Windows
{
    public partial class frmParceiros : Utilidades.Formulario
    {
        public frmParceiros()
        {
            InitializeComponent();
            // The dark theme is applied after InitializeComponent, because it styles controls that
            // only exist once that call has built them.
            Estilo.TemaEscuroDefinir(this, true, null);
        }

        private void frmParceiros_Load(object sender, EventArgs e)
        {
            // With auto-generation off, only the designer's columns appear, each bound to a data
            // column through its DataPropertyName.
            grdParceiros.AutoGenerateColumns = false;

            // The stored parameter may be null, which the three-state box shows as indeterminate,
            // so the list starts unfiltered on that flag.
            var LicencaLiberacaoNecessaria = (bool?)Sistema.Parametros["LicencaLiberacaoNecessaria"];
            chkbtLicencaLiberacaoNecessaria.ValorDefinir(LicencaLiberacaoNecessaria);

            var btAdministrador = (bool?)new Negocio.Usuarios().Obter(Sistema.UsuarioId)["btAdministrador"];
            // Only a true flag shows the e-mail button; both false and null keep it hidden.
            btnEMail.Visible = btAdministrador == true;

            // Fields are cleared before the first load so the form starts as an empty new entry,
            // not an edit of some row.
            camposLimpar();
            gradeAtualizar();
        }

        private void gradeAtualizar()
        {
            Cursor.Current = Cursors.WaitCursor;

            // Rebuilds the data source on every call, so the current row and the selection are
            // lost whenever a filter changes or a save or delete completes. The two named
            // arguments pass the nullable values of the three-state boxes, where the indeterminate
            // state stands for no filter.
            grdParceiros.DataSource = new Negocio.Parceiros().Listar(
                chkInativosOcultar.Checked
                , LiberacaoNecessaria: chkbtLicencaLiberacaoNecessaria.ValorObter()
                , ExpiracaoProxima: chkbtLicencaExpiracaoProxima.ValorObter()
                );
        }

        private void btnOK_Click(object sender, EventArgs e)
            => Close();

        private bool camposValidos()
        {
            // Only the name is checked here; every other field may be blank when saved.
            if (String.IsNullOrWhiteSpace(txtnmParceiro.Text))
            {
                Util.MensagemExibir("O nome do parceiro é obrigatório!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, this);
                txtnmParceiro.Focus();
                return false;
            }

            return true;
        }

        private void salvar()
        {
            Cursor.Current = Cursors.WaitCursor;

            // On failure, camposValidos has already shown the message and focused the name box, so
            // salvar just returns and keeps what the user typed.
            if (!camposValidos())
                return;

            // The hidden box is empty for a new entry and holds the key after parceiroEditar, so
            // this value tells Salvar which record to write.
            int? idParceiro = txtidParceiro.Text.ValorObter<int?>();

            try
            {
                // The argument order must match the Salvar parameter list, since every argument
                // here is positional. The four date pickers are read with TruncarHoraNao set to
                // true.
                new Negocio.Parceiros().Salvar(
                    idParceiro
                    , txtnmParceiro.Text
                    , txtnuCNPJ.Text
                    , txtdeEMail.Text
                    , txtdeObservacao.Text
                    , chkAtivo.Checked
                    , chkbtEMailNotificacao.Checked
                    , txtnuTelefone.Text
                    , txtdeSoftware.Text
                    , txtdeGarvetraConexaoRemota.Text
                    , cbodeConexaoRemotaTipo.Text
                    , txtdeConexaoRemotaUsuario.Text
                    , txtdeConexaoRemotaSenha.Text
                    , txtdeConexaoRemotaChave.Text
                    , txtdeConexaoRemotaObservacao.Text
                    , dtpdtLicencaLiberacao.ValorObter(TruncarHoraNao: true)
                    , dtpdtLicencaExpiracao.ValorObter(TruncarHoraNao: true)
                    , dtpdtAbertoPrimeiro.ValorObter(TruncarHoraNao: true)
                    , dtpdtPagamentoUltimo.ValorObter(TruncarHoraNao: true)
                    , txtnuVersao.Text
                    );

                // The form is cleared and the grid reloaded only after Salvar returns; on an
                // exception the fields are left as they are so the user can correct them and
                // retry.
                camposLimpar();
                gradeAtualizar();
            }
            catch (Exception ex)
            {
                Util.ErroExibir("Ocorreu um erro ao salvar o Parceiro!", ex, null);
            }
        }

        private void btnSalvar_Click(object sender, EventArgs e)
            => salvar();

        private void camposLimpar()
        {
            // Clearing the hidden key ends editing of the loaded partner; the next save is sent
            // with the value read from an empty box.
            txtidParceiro.Clear();
            txtnmParceiro.Clear();
            txtnuCNPJ.Clear();
            txtdeEMail.Clear();
            txtnuTelefone.Clear();
            txtdeObservacao.Clear();
            // Ativo and notification go back to checked, matching their designer defaults, so a
            // new partner starts active and subscribed.
            chkAtivo.Checked = true;
            chkbtEMailNotificacao.Checked = true;

            txtdeSoftware.Clear();
            txtdeGarvetraConexaoRemota.Clear();

            cbodeConexaoRemotaTipo.Text = "";
            txtdeConexaoRemotaUsuario.Clear();
            txtdeConexaoRemotaSenha.Clear();
            txtdeConexaoRemotaChave.Clear();
            txtdeConexaoRemotaObservacao.Clear();

            // Passing null clears each date picker, so an unset date can be told apart from a real
            // one.
            dtpdtLicencaLiberacao.ValorDefinir(null);
            dtpdtLicencaExpiracao.ValorDefinir(null);
            dtpdtAbertoPrimeiro.ValorDefinir(null);
            dtpdtPagamentoUltimo.ValorDefinir(null);
            txtnuVersao.Clear();

            txtnmParceiro.Focus();
        }

        private void btnExcluir_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            // The question uses the name in the edit box, which may differ from the grid row if
            // the user typed over it.
            DialogResult DialogResult = Util.MensagemExibir("Deseja realmene excluir o parceiro \"" + txtnmParceiro.Text + "\"?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, null);
            if (DialogResult == DialogResult.No)
                return;

            // The key is read before camposLimpar, because that call empties the hidden box.
            int? idParceiro = txtidParceiro.Text.ValorObter<int?>();

            camposLimpar();

            // A lifted comparison: null > 0 is false, so a form that was never loaded from the
            // grid is only cleared, with no delete call. Example: an empty box gives null and
            // skips Excluir; "12" gives 12 and deletes record 12.
            if (idParceiro > 0)
            {
                try
                {
                    new Negocio.Parceiros().Excluir(idParceiro);
                    gradeAtualizar();
                }
                catch (Exception ex)
                {
                    Util.ErroExibir("Ocorreu um erro ao excluir o Parceiro!", ex, null);
                }
            }
        }

        private void grdParceiros_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 when the header is double-clicked, and that must not load a partner.
            if (e.RowIndex < 0)
                return;
            parceiroEditar();
        }

        private void parceiroEditar()
        {
            if (grdParceiros.CurrentRow == null)
                return;

            // The cast needs the grid's data source to yield DataRowView items, as the DataTable
            // or DataView returned by Listar does. The row also carries columns that have no grid
            // column, such as the software and connection fields read below.
            DataRow DataRow = ((DataRowView)grdParceiros.CurrentRow.DataBoundItem).Row;

            txtidParceiro.Text = DataRow["idParceiro"].ValorObter<string>();
            txtnmParceiro.Text = DataRow["nmParceiro"].ValorObter<string>();
            txtnuCNPJ.Text = DataRow["nuCNPJCPF"].ValorObter<string>();
            txtdeEMail.Text = DataRow["deEMail"].ValorObter<string>();
            txtnuTelefone.Text = DataRow["nuTelefone"].ValorObter<string>();
            txtdeObservacao.Text = DataRow["deObservacao"].ValorObter<string>();
            txtdeSoftware.Text = DataRow["deSoftware"].ValorObter<string>();
            txtdeGarvetraConexaoRemota.Text = DataRow["deGarvetraConexaoRemota"].ValorObter<string>();
            chkAtivo.Checked = DataRow["btAtivo"].ValorObter<Boolean>();
            chkbtEMailNotificacao.Checked = DataRow["btEMailNotificacao"].ValorObter<Boolean>();

            cbodeConexaoRemotaTipo.Text = DataRow["deConexaoRemotaTipo"].ValorObter<string>();
            txtdeConexaoRemotaUsuario.Text = DataRow["deConexaoRemotaUsuario"].ValorObter<string>();
            txtdeConexaoRemotaSenha.Text = DataRow["deConexaoRemotaSenha"].ValorObter<string>();
            txtdeConexaoRemotaChave.Text = DataRow["deConexaoRemotaChave"].ValorObter<string>();
            txtdeConexaoRemotaObservacao.Text = DataRow["deConexaoRemotaObservacao"].ValorObter<string>();

            dtpdtLicencaLiberacao.ValorDefinir(DataRow["dtLicencaLiberacao"].ValorObter<DateTime?>());
            dtpdtLicencaExpiracao.ValorDefinir(DataRow["dtLicencaExpiracao"].ValorObter<DateTime?>());
            dtpdtAbertoPrimeiro.ValorDefinir(DataRow["dtAbertoPrimeiro"].ValorObter<DateTime?>());
            dtpdtPagamentoUltimo.ValorDefinir(DataRow["dtPagamentoUltimo"].ValorObter<DateTime?>());
            txtnuVersao.Text = DataRow["nuVersao"].ValorObter<string>();

            // Focus returns to the name so the user can edit right away.
            txtnmParceiro.Focus();
        }

        private void grdParceiros_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Suppressing the key press keeps the grid from moving to the next row on Enter,
                // so parceiroEditar loads the row the user was on.
                e.SuppressKeyPress = true;
                parceiroEditar();
            }
        }

        private void chkInativosOcultar_CheckedChanged(object sender, EventArgs e)
            => gradeAtualizar();

        private Tuple<DateTime, DateTime, string> iNoveLicencaExibir(string GarvetraConexaoRemotaBanco)
        {
            var frmLicenca = new frmLicenca();
            // The connection text is passed to frmLicenca under the key GarvetraConexaoRemota.
            DialogResult DialogResult = frmLicenca.ShowDialog(this, Sistema.UsuarioId, new Dictionary<string, object>()
            {
                { "GarvetraConexaoRemota" , GarvetraConexaoRemotaBanco }
            });

            if (DialogResult == DialogResult.OK)
            {
                // Controls[name] searches only frmLicenca's direct children, so both controls must
                // sit directly on that form under these names; the result is read after ShowDialog
                // returns, while the form's controls still exist.
                DateTimePicker dtpdtLimite = (DateTimePicker)frmLicenca.Controls["dtpdtLimite"];
                TextBox txtnuVersao = (TextBox)frmLicenca.Controls["txtnuVersao"];
                // The tuple holds release date (server date), expiry date and version;
                // btnLicenca_Click writes them to the two license pickers and the version box.
                return new Tuple<DateTime, DateTime, string>(Utilidades.Sistema.ServidorDataHora().Date, dtpdtLimite.Value.Date, txtnuVersao.Text);
            }
            else
            {
                return null;
            }
        }

        private void btnLicenca_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            if (grdParceiros.CurrentRow == null)
                return;

            // Switching to the license panel shows the dates that will be overwritten.
            radLicenca.Checked = true;

            DataRow DataRow = ((DataRowView)grdParceiros.CurrentRow.DataBoundItem).Row;
            // The license is built from the grid row, so when the edit fields hold another partner
            // (or none), they are reloaded first; otherwise the later salvar would save the wrong
            // partner's data with these dates.
            if (DataRow["idParceiro"].ToString() != txtidParceiro.Text)
                parceiroEditar();

            string GarvetraConexaoRemotaBanco = DataRow["deGarvetraConexaoRemota"].ValorObter<string>().Trim();
            // Software is lowercased and split on ';', so "Inove;Ideal" becomes ["inove",
            // "ideal"].
            string Software = DataRow["deSoftware"].ValorObter<string>().Trim().ToLower();

            if (String.IsNullOrEmpty(Software) || String.IsNullOrEmpty(GarvetraConexaoRemotaBanco))
            {
                Util.MensagemExibir("No momento esta opção está disponível somente para parceiros com configuração de Software e Conexão Remota!", MessageBoxButtons.OK, MessageBoxIcon.Warning, null);
            }
            else
            {
                Tuple<DateTime, DateTime, string> idataversao = null;
                string[] softwares = Software.Split(';');

                // The combined case needs both an exact "inove" entry and one starting with
                // "ideal". Only the exact strings "inove" or "ideal" select the single branches
                // below; any other value leaves idataversao null and nothing happens.
                if (softwares.Contains("inove") && softwares.Any(ite => ite.StartsWith("ideal")))
                {
                    idataversao = iNoveLicencaExibir(GarvetraConexaoRemotaBanco);
                    // The highest "ideal..." entry by string order gives the count of databases to
                    // visit. Example: "inove;ideal;ideal3" picks "ideal3", N = 3, and visits
                    // IDEAL, IDEAL2 and IDEAL3 in turn.
                    string IdealUltimoNumero = softwares.Where(ite => ite.StartsWith("ideal")).Max();
                    int.TryParse(IdealUltimoNumero.Replace("ideal", ""), out int IdealUltimoN);
                    // A bare "ideal" parses to 0 and is treated as one database.
                    if (IdealUltimoN == 0)
                        IdealUltimoN = 1;
                    for (int i = 1; i <= IdealUltimoN; i++)
                    {
                        var idataversaoNovo = idealLicencaExibir(GarvetraConexaoRemotaBanco, $"IDEAL{(i == 1 ? "" : i.ToString())}");
                        // The first non-null result is kept: the iNove dialog's result if it
                        // returned one, else the earliest database where a new expiry was written.
                        // Later databases are still visited, and their own updates still run.
                        idataversao = idataversao == null ? idataversaoNovo : idataversao;
                    }
                }
                else if (Software == "inove")
                    idataversao = iNoveLicencaExibir(GarvetraConexaoRemotaBanco);
                else if (Software == "ideal")
                    idataversao = idealLicencaExibir(GarvetraConexaoRemotaBanco, null);

                if (idataversao != null)
                {
                    dtpdtLicencaLiberacao.Value = idataversao.Item1;
                    dtpdtLicencaExpiracao.Value = idataversao.Item2;
                    // Ideal results carry a null version, so the version box keeps its current
                    // text in that case.
                    txtnuVersao.Text = !String.IsNullOrWhiteSpace(idataversao.Item3) ? idataversao.Item3 : txtnuVersao.Text;
                    Util.MensagemExibir("Licença configurada com sucesso!", MessageBoxButtons.OK, MessageBoxIcon.Warning, null);
                    salvar();
                }
            }
        }

        private Tuple<DateTime, DateTime, string> idealLicencaExibir(string GarvetraConexaoRemotaBanco, string LinkedServerAtravesNome)
        {
            // Only the text before the first ';' names the database; the rest of the connection
            // string is ignored here.
            string[] GarvetraConexaoRemotaBancoSplit = GarvetraConexaoRemotaBanco.Split(';');
            string Banco = GarvetraConexaoRemotaBancoSplit[0].Trim();
            // A linked server is used only when a name is given; null, as passed for a plain
            // "ideal" partner, queries the database directly.
            bool LinkedServerAtravesNomeValido = !String.IsNullOrWhiteSpace(LinkedServerAtravesNome);
            try
            {
                var dt = Utilidades.Sistema.SQLRemotoExecutar(@"
select	LIB2
from	CG_LIB
                            ", null, Banco, AssemblyEsquema: null, ExecutarSQLDireto: true, LinkedServer_Id: LinkedServerAtravesNomeValido ? 0 : (int?)null, LinkedServerAtravesNome: LinkedServerAtravesNome
                            );

                // dt.Rows[0] throws when the table has no rows; the outer catch then shows the
                // verification error. A null LIB2 returns null without asking anything.
                if (dt.Rows[0]["LIB2"] != DBNull.Value)
                {
                    // LIB2 holds a day count, turned into a date by InteiroParaData.
                    int num = (int)dt.Rows[0]["LIB2"];
                    DateTime dataAtual = InteiroParaData(num).Date;

                    DateTime? dtpdtPagamentoUltimoValor = dtpdtPagamentoUltimo.ValorObter(TruncarHoraNao: false);
                    string dataRecomendada = "";
                    DateTime? dataExpiracao = null;
                    if (dtpdtPagamentoUltimoValor != null)
                    {
                        // A suggestion is made only when a last payment date is set; otherwise no
                        // recommended line is shown and the input box starts with the current
                        // expiry.
                        dataExpiracao = frmLicenca.ExpiracaoSugerir(dtpdtPagamentoUltimoValor.Value);
                        dataRecomendada = $"Data de expiração recomendada: {dataExpiracao.Value:dd/MM/yyyy}{Environment.NewLine}";
                    }

                    var dr = Util.MensagemExibir(
                        $"{(LinkedServerAtravesNomeValido ? $"{LinkedServerAtravesNome}{Environment.NewLine}" : "")}Licença previamente configurada:{Environment.NewLine}Data de expiração: {dataAtual:dd/MM/yyyy}{Environment.NewLine}{dataRecomendada}Deseja configurar novamente?"
                        , MessageBoxButtons.YesNo, MessageBoxIcon.Question, null
                        );
                    if (dr == DialogResult.Yes)
                    {
                        string texto = $"Data de expiração atual: {dataAtual:dd/MM/yyyy}{Environment.NewLine}{dataRecomendada}Informe a nova data de expiração (dd/MM/aaaa):";
                        string caption = "Geração de Licença de Uso do Garvetra Ideal";
                        // Interaction.InputBox returns an empty string when the user cancels, so
                        // cancel and a blank answer both end with null below.
                        string resposta = Interaction.InputBox(texto, caption, (dataExpiracao ?? dataAtual).ToString("dd/MM/yyyy"));

                        if (String.IsNullOrWhiteSpace(resposta))
                            return null;

                        // Only dd/MM/yyyy is accepted, e.g. "31/12/2025". dataAtual is reused to
                        // hold the new expiry.
                        if (!DateTime.TryParseExact(resposta, "dd/MM/yyyy", new CultureInfo("pt-BR"), DateTimeStyles.None, out dataAtual))
                        {
                            Util.MensagemExibir("A data de expiração é inválida!", MessageBoxButtons.OK, MessageBoxIcon.Warning, null);
                            return null;
                        }

                        // Neither update has a where clause, so every row of CG_LIB and AUX_AD
                        // gets the new day count.
                        var sql = $@"
                        execute block
                        as
                        begin
                            update  CG_LIB
                            set     LIB2 = @LIB2
                                ,   VALIDACAO = @VALIDACAO;

                            update	AUX_AD
                            set		ADM = @LIB2;
                        end
                        ";
                        var param = new Dictionary<string, object>();
                        param["LIB2"] = DataParaInteiro(dataAtual);
                        // VALIDACAO is the MD5 of the day count's decimal text, lowercased, with
                        // "0" appended: 32 hex digits plus one character.
                        param["VALIDACAO"] = MD5(DataParaInteiro(dataAtual).ToString()).ToLower() + "0";
                        try
                        {
                            var dtRetul = Utilidades.Sistema.SQLRemotoExecutar(sql, param, Banco, AssemblyEsquema: null, ExecutarSQLDireto: true, LinkedServer_Id: LinkedServerAtravesNomeValido ? 1 : (int?)null, LinkedServerAtravesNome: LinkedServerAtravesNome);
                        }
                        catch (Exception ex)
                        {
                            Util.ErroExibir(ex.Message, null, null);
                            return null;
                        }

                        // The version is null because this path reads no version from the remote
                        // database.
                        return new Tuple<DateTime, DateTime, string>(Utilidades.Sistema.ServidorDataHora().Date, dataAtual, null);
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                Util.ErroExibir("Ocorreu um erro ao verificar a licença!", ex, null);
                return null;
            }
        }

        private DateTime InteiroParaData(int Inteiro)
        {
            // Day 0 is 30/12/1899, so 2 gives 01/01/1900 and 367 gives 01/01/1901.
            DateTime dataBase = new DateTime(1899, 12, 30);
            DateTime data = dataBase.AddDays(Inteiro);
            return data;
        }

        private int DataParaInteiro(DateTime Data)
        {
            DateTime dataBase = new DateTime(1899, 12, 30);
            // The inverse of InteiroParaData; the cast drops any time of day, so 01/01/1901 18:00
            // is 367.75 days and gives 367.
            int inteiro = (int)(Data - dataBase).TotalDays;
            return inteiro;
        }

        public static string MD5(string input)
        {
            using (MD5 md5 = System.Security.Cryptography.MD5.Create())
            {
                byte[] inputBytes = Encoding.ASCII.GetBytes(input);
                byte[] hash = md5.ComputeHash(inputBytes);

                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < hash.Length; i++)
                {
                    // "X2" writes each byte as two uppercase hex digits, so a 16-byte hash becomes
                    // 32 characters.
                    sb.Append(hash[i].ToString("X2"));
                }
                return sb.ToString();
            }
        }

        private void radLicenca_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on both the button being cleared and the one being set; the
            // guard makes abaExibir run once per switch.
            if (radLicenca.Checked)
                abaExibir();
        }

        private void radAcesso_CheckedChanged(object sender, EventArgs e)
        {
            if (radAcesso.Checked)
                abaExibir();
        }

        private void radPadrao_CheckedChanged(object sender, EventArgs e)
        {
            if (radPadrao.Checked)
                abaExibir();
        }

        private void abaExibir()
        {
            grbPadrao.Visible = radPadrao.Checked;
            grbLicenca.Visible = radLicenca.Checked;
            // The designer places the license and access groups lower on the form; moving them to
            // the default group's spot makes the three share one place.
            grbLicenca.Location = grbPadrao.Location;
            grbAcesso.Visible = radAcesso.Checked;
            grbAcesso.Location = grbPadrao.Location;
        }

        private bool ConexaoRemotaChaveUsuarioSenhaValidar()
        {
            if (String.IsNullOrWhiteSpace(txtdeConexaoRemotaChave.Text)
                || String.IsNullOrWhiteSpace(txtdeConexaoRemotaUsuario.Text)
                || String.IsNullOrWhiteSpace(txtdeConexaoRemotaSenha.Text))
            {
                Util.MensagemExibir($"Os campos \"Acesso/ID\", \"Usuário\" e \"Senha\" são obrigatórios para a conexão remota!", MessageBoxButtons.OK, MessageBoxIcon.Warning, null);
                // Focus goes to the user box even when only the key or password is empty.
                txtdeConexaoRemotaUsuario.Focus();
                return false;
            }

            return true;
        }

        private void btnConectar_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The combo box is editable, so the typed text is matched case-insensitively after
            // trimming.
            if (cbodeConexaoRemotaTipo.Text.ToLower().Trim() == "wts")
            {
                if (!ConexaoRemotaChaveUsuarioSenhaValidar())
                    return;

                try
                {
                    // The form is moved to the screen's top-left corner before the external tool
                    // opens.
                    Location = new System.Drawing.Point(0, 0);
                    // Only the Acesso/ID value is passed to mstsc; user and password are not, and
                    // the copy buttons serve to enter them by hand.
                    System.Diagnostics.Process.Start("mstsc", $"/v:{txtdeConexaoRemotaChave.Text}");
                }
                catch (Exception ex)
                {
                    Util.ErroExibir("Ocorreu um erro ao executar a conexão remota!", ex, null);
                }
            }
            else if (cbodeConexaoRemotaTipo.Text.ToLower().Trim().Contains("teamv") || cbodeConexaoRemotaTipo.Text.ToLower().Trim().Contains("team v") || cbodeConexaoRemotaTipo.Text.ToLower().Trim() == "tv")
            {
                // No argument is passed and CaixasPreenchValidar stays false, so TeamViewer opens
                // without the fields being checked.
                appValidarExecutar(@"C:\Program Files (x86)\TeamViewer\Version4\TeamViewer.exe");
            }
            else if (cbodeConexaoRemotaTipo.Text.ToLower().Trim() == "anydesk")
            {
                string CaminhoInstalacao = @"C:\Program Files (x86)\AnyDesk\AnyDesk.exe";
                string CaminhoMSI = @"C:\Program Files (x86)\AnyDeskMSI\AnyDeskMSI.exe";

                // The installed AnyDesk path is preferred; the MSI path is tried only when the
                // first file is absent, and appValidarExecutar reports an error if that one is
                // missing too.
                if (File.Exists(CaminhoInstalacao))
                    appValidarExecutar(CaminhoInstalacao, txtdeConexaoRemotaChave.Text);
                else
                    appValidarExecutar(CaminhoMSI, txtdeConexaoRemotaChave.Text);
            }
            else
            {
                Util.MensagemExibir($"O tipo de conexão remota deve ser \"WTS\", \"TeamViewer\" ou \"AnyDesk\"!", MessageBoxButtons.OK, MessageBoxIcon.Warning, null);
            }
        }

        private void appValidarExecutar(string ExeCaminho, string Parametros = null, bool CaixasPreenchValidar = false)
        {
            if (File.Exists(ExeCaminho))
            {
                // Field checks run only when the caller asks for them; neither call in this file
                // does.
                if (CaixasPreenchValidar)
                    if (!ConexaoRemotaChaveUsuarioSenhaValidar())
                        return;

                try
                {
                    Location = new System.Drawing.Point(0, 0);
                    System.Diagnostics.Process.Start(ExeCaminho, Parametros);
                }
                catch (Exception ex)
                {
                    Util.ErroExibir("Ocorreu um erro ao executar a conexão remota!", ex, null);
                }
            }
            else
            {
                Util.ErroExibir($"O caminho \"{ExeCaminho}\" está inacessível!", null, null);
            }
        }

        private void btndeConexaoRemotaUsuarioCopiar_Click(object sender, EventArgs e)
        {
            // Clearing first means an empty field leaves the clipboard empty rather than holding
            // old content; the emptiness check is needed because Clipboard.SetText throws on an
            // empty string.
            Clipboard.Clear();
            if (!String.IsNullOrEmpty(txtdeConexaoRemotaUsuario.Text))
                Clipboard.SetText(txtdeConexaoRemotaUsuario.Text);
        }

        private void btndeConexaoRemotaSenhaCopiar_Click(object sender, EventArgs e)
        {
            Clipboard.Clear();
            if (!String.IsNullOrEmpty(txtdeConexaoRemotaSenha.Text))
                Clipboard.SetText(txtdeConexaoRemotaSenha.Text);
        }

        private void btndeConexaoRemotaChaveCopiar_Click(object sender, EventArgs e)
        {
            Clipboard.Clear();
            if (!String.IsNullOrEmpty(txtdeConexaoRemotaChave.Text))
                Clipboard.SetText(txtdeConexaoRemotaChave.Text);
        }

        private void chkbtLicencaLiberacaoNecessaria_CheckStateChanged(object sender, EventArgs e)
            => gradeAtualizar();

        private void btnEMail_Click(object sender, EventArgs e)
        {
            DialogResult DialogResult = Util.MensagemExibir(
                $"Informe quais serão os destinatários:{Environment.NewLine}   Sim - Selecionados;{Environment.NewLine}   Não - Selecionados marcados para notificação;{Environment.NewLine}   Cancelar - Cancela o envio."
                , MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, null);
            // Yes and No both continue; only Cancel stops before any row is read.
            if (DialogResult == DialogResult.Cancel)
                return;

            Cursor.Current = Cursors.WaitCursor;

            var emailsPara = new List<string>();
            foreach (DataGridViewRow DataGridViewRow in grdParceiros.SelectedRows)
            {
                DataRow DataRow = (DataRow)((DataRowView)DataGridViewRow.DataBoundItem).Row;

                bool btEmailNotificacao = (bool)DataRow["btEMailNotificacao"];
                // Yes takes every selected row; No takes only selected rows flagged for
                // notification. && binds tighter than ||, so the flag applies only to the No case.
                if (DialogResult == DialogResult.Yes || DialogResult == DialogResult.No && btEmailNotificacao)
                {
                    emailsPara.Add((string)DataRow["deEMail"]);
                }
            }

            var frmEMail = new frmEMail();
            // The address list goes to frmEMail under the key "para", with no duplicate removal,
            // and may be empty.
            frmEMail.ShowDialog(this, Sistema.UsuarioIdProcesso, new Dictionary<string, object>()
            {
                { "para" , emailsPara }
            });
        }

        private void chkbtLicencaExpiracaoProxima_CheckStateChanged(object sender, EventArgs e)
            => gradeAtualizar();
    }
}
