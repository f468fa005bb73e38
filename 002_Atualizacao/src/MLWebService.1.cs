using System;

namespace Atualizacao
{
    public partial class MLWebService
    {
        #region Credenciais e tipos
        private static string _appId = "ML_APP_ID_PLACEHOLDER";
        private static string _appSecret = "ML_APP_SECRET_PLACEHOLDER";

        private static string shopeeHost = "https://partner.shopeemobile.com";
        private static long shopeePartnerId = 0;
        private static string shopeePartnerKey = "SHOPEE_PARTNER_KEY_PLACEHOLDER";
        private static string shopeeRedirectUrl = "https://www.garvetra.com.br";

        /// <summary>
        /// O que MLEntregaProcessar faz com a entrega: consulta a entrega, ou consulta, insere ou atualiza a sua nota fiscal;
        /// NFeSalvar consulta a nota e a atualiza pelo seu id, ou a insere.
        /// </summary>
        public enum MLEntregaAcao
        {
            EntregaConsultar,
            NFeConsultar,
            NFeInserir,
            NFeAtualizar,
            NFeSalvar
        }

        /// <summary>
        /// Informa o andamento de uma listagem de pedidos: (obtidos até aqui, obtidos com esta página, total).
        /// </summary>
        public delegate void PedidosListagemAtualizacao(Tuple<int, int, int> Andamento);
        #endregion
    }
}
