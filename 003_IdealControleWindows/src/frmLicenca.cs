using System;
using Atualizacao;
using Ideal.Controle.Utilidades;

namespace Ideal.Controle.Windows
{
    /// <summary>
    /// A licença de um parceiro "inove": a data de expiração e a versão liberadas, para a conexão do parâmetro
    /// "GarvetraConexaoRemota".
    /// </summary>
    public partial class frmLicenca : Formulario
    {
        public frmLicenca()
        {
            InitializeComponent();
            Estilo.TemaEscuroDefinir(this);
        }

        /// <summary>
        /// A expiração sugerida: um mês depois do último pagamento.
        /// </summary>
        public static DateTime ExpiracaoSugerir(DateTime PagamentoUltimo)
        {
            return PagamentoUltimo.Date.AddMonths(1);
        }

        private void frmLicenca_Load(object sender, EventArgs e)
        {
            txtdeGarvetraConexaoRemota.Text = Sistema.Parametros?["GarvetraConexaoRemota"] as string;
            dtpdtLimite.Value = ExpiracaoSugerir(Ideal.Controle.Utilidades.Sistema.ServidorDataHora());
        }
    }
}
