using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Ideal.Controle.Negocio;
using Ideal.Controle.Utilidades;
using Ideal.Controle.Windows;
using Xunit;

namespace IdealControle.Testes
{
    /// <summary>
    /// The program's windows as the program joins them, under Xvfb, against the test database.
    /// </summary>
    public class JanelasTestes
    {
        private static T controle<T>(Control Janela, string Nome) where T : Control
        {
            return (T)Janela.Controls.Find(Nome, true).Single();
        }

        private static int usuarioCriar(string prefixo)
        {
            var nome = prefixo + Guid.NewGuid().ToString("N").Substring(0, 8);
            new Usuarios().Salvar(null, nome, "", false, false, false, false, null, null, "", "segredo", false, "", null, null);
            return (int)new Usuarios().Obter(nome, "segredo", "teste")["idUsuario"];
        }

        [Fact]
        public void Entrar_AbreAPrincipalApenasComASenhaCerta()
        {
            Assert.Null(Program.Entrar("admin", "errada"));
            using (var principal = Program.Entrar("admin", "admin"))
            {
                Assert.Equal(1, principal.Sistema.UsuarioId);
                Assert.Equal(1, principal.Sistema.UsuarioIdProcesso);
            }
        }

        [Fact]
        public void Principal_ListaOsContatos()
        {
            var contato = usuarioCriar("contato");
            using (var principal = Program.Entrar("admin", "admin"))
            {
                principal.Show();
                Assert.Equal("iControle - admin", principal.Text);
                var grade = controle<DataGridView>(principal, "grdContatos");
                var linha = grade.Rows.Cast<DataGridViewRow>().Single(l => (int)l.Cells["colidUsuario"].Value == contato);
                Assert.Equal("Online", linha.Cells["coldeSituacao"].Value);
                Assert.DoesNotContain(grade.Rows.Cast<DataGridViewRow>(), l => (int)l.Cells["colidUsuario"].Value == 1);
                principal.Close();
            }
        }

        [Fact]
        public void Projetos_ProjetoSalvoApareceNaGrade()
        {
            var nome = "Projeto janela " + Guid.NewGuid().ToString("N");
            using (var projetos = new frmProjetos())
            {
                projetos.Show(null, 1);
                controle<TextBox>(projetos, "txtnmProjeto").Text = nome;
                controle<Button>(projetos, "btnSalvar").PerformClick();
                var grade = controle<DataGridView>(projetos, "grdProjetos");
                Assert.Contains(grade.Rows.Cast<DataGridViewRow>(), l => (string)l.Cells["colnmProjeto"].Value == nome);
                Assert.Equal("", controle<TextBox>(projetos, "txtnmProjeto").Text);
                projetos.Close();
            }
        }

        [Fact]
        public void Pontos_ListaOMesEmPares()
        {
            var usuario = usuarioCriar("pontos");
            var hoje = Sistema.ServidorDataHora().Date;
            new Pontos().Salvar(null, usuario, hoje.AddHours(8), 1, false, null, false, null);
            new Pontos().Salvar(null, usuario, hoje.AddHours(12), 1, false, null, false, null);
            using (var pontos = new frmPontos())
            {
                pontos.Sistema.UsuarioId = 1;
                pontos.Show(null, usuario);
                var grade = controle<DataGridView>(pontos, "grdPontos");
                Assert.Equal(DateTime.DaysInMonth(hoje.Year, hoje.Month), grade.Rows.Count);
                var dia = ((DataTable)grade.DataSource).Rows[hoje.Day - 1];
                Assert.Equal(hoje.AddHours(8), dia["dhEntrada1"]);
                Assert.Equal(hoje.AddHours(12), dia["dhSaida1"]);
                Assert.True(controle<Button>(pontos, "btnIncluir").Enabled);
                pontos.Close();
            }
        }
    }
}
