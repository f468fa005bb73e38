using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Atualizacao;
using Ideal.Controle.Negocio;
using Ideal.Controle.Utilidades;

namespace Ideal.Controle.Windows
{
    /// <summary>
    /// A janela principal: o usuário, os seus contatos com a situação de cada um e as telas do programa.
    /// </summary>
    public partial class frmPrincipal : Formulario
    {
        /// <summary>
        /// A largura padrão da imagem do usuário nas janelas.
        /// </summary>
        public static int ImagemLarguraPadrao = 80;

        private string _contatosHash = null;

        public frmPrincipal()
        {
            InitializeComponent();
            Estilo.TemaEscuroDefinir(this);
        }

        /// <summary>
        /// Alterna a imagem entre a largura padrão e uma maior (a indicada, ou a metade da janela), na proporção 4:3,
        /// e acomoda o painel de conteúdo acima do painel da imagem, que fica no rodapé da janela.
        /// </summary>
        public static void imagemRedimensionar(Form Formulario, Panel PainelConteudo, Panel PainelImagem, PictureBox Imagem, int LarguraPadrao, bool PadraoForcar, int? LarguraMaior)
        {
            int largura = PadraoForcar || Imagem.Width != LarguraPadrao ? LarguraPadrao : (LarguraMaior ?? Formulario.ClientSize.Width / 2);
            Imagem.Size = new Size(largura, largura * 3 / 4);
            PainelImagem.Height = Imagem.Height;
            PainelImagem.Width = Math.Max(PainelImagem.Width, Imagem.Width);
            PainelImagem.Top = Formulario.ClientSize.Height - PainelImagem.Height - PainelConteudo.Top;
            PainelConteudo.Height = PainelImagem.Top - 2 * PainelConteudo.Top;
        }

        private void frmPrincipal_Load(object sender, EventArgs e)
        {
            var usuario = new Usuarios().Obter(Sistema.UsuarioId);
            lblUsuario.Text = (string)usuario["nmUsuario"];
            Text = "iControle - " + lblUsuario.Text;
            picUsuario.Image = (Image)usuario["imgUsuario"];
            contatosAtualizar();
            tmrAtualizacao.Enabled = true;
        }

        private void tmrAtualizacao_Tick(object sender, EventArgs e)
        {
            contatosAtualizar();
        }

        /// <summary>
        /// Lista os contatos de novo apenas quando o Hash mudou; do contrário a lista vem vazia e a grade fica como está.
        /// </summary>
        private void contatosAtualizar()
        {
            var contatos = new UsuarioLigacoes().Listar(Sistema.UsuarioId, false, false, true, _contatosHash);
            DataTable dados = contatos.ComoDataTable();
            if (dados == null || dados.Rows.Count == 0)
                return;
            _contatosHash = (string)dados.Rows[0]["Hash"];
            grdContatos.DataSource = contatos;
        }

        private void contatoAbrir()
        {
            if (grdContatos.CurrentRow == null)
                return;
            new frmMensagem().Show(this, (int)grdContatos.CurrentRow.Cells[colidUsuario.Name].Value);
        }

        private void grdContatos_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
                contatoAbrir();
        }

        private void grdContatos_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                contatoAbrir();
            }
        }

        private void btnAtividades_Click(object sender, EventArgs e)
        {
            new frmAtividades().Show(this, Sistema.UsuarioId);
        }

        private void btnProjetos_Click(object sender, EventArgs e)
        {
            new frmProjetos().Show(this, Sistema.UsuarioId);
        }

        private void btnParceiros_Click(object sender, EventArgs e)
        {
            new frmParceiros().Show(this, Sistema.UsuarioId, new Dictionary<string, object> { { "LicencaLiberacaoNecessaria", null } });
        }

        private void btnPontos_Click(object sender, EventArgs e)
        {
            new frmPontos().Show(this, Sistema.UsuarioId);
        }
    }
}
