/*
 * Lists, stores and deletes the file attachments of an atividade through stored procedures. Both
 * public delete methods go through one private helper. The two differ only in the attachment name
 * they send.
 */
namespace Ideal.Controle.Dados
{
    using Ideal.Controle.Utilidades;
    using System;
    using System.Data;
    using System.Collections.Generic;

    public class AtividadeAnexos
    {
        public AtividadeAnexos()
        {

        }

        public DataTable Listar(int AtividadeId)
        {
            DataTable dt = Ideal.Controle.Utilidades.Sistema.SQLExecutar("execute AtividadeAnexosListar @idAtividade", new Dictionary<string, dynamic>() { { "idAtividade", AtividadeId } });

            return dt;
        }

        public void Salvar(int AtividadeId, string Nome, byte[] Anexo)
        {
            Dictionary<string, dynamic> dcParametros = new Dictionary<string, dynamic>();
            dcParametros.Add("idAtividade", AtividadeId);
            dcParametros.Add("nmAnexo", Nome);
            // Attachment bytes are sent as Base64 text. A null array makes Convert.ToBase64String
            // throw ArgumentNullException before any SQL runs.
            dcParametros.Add("deAnexo", Convert.ToBase64String(Anexo));


            Ideal.Controle.Utilidades.Sistema.SQLExecutar(@"execute AtividadeAnexoSalvar @idAtividade, @nmAnexo, @deAnexo", dcParametros);
        }

        public void Excluir(int AtividadeId, string Nome)
        {
            excluir(AtividadeId, Nome);
        }

        public void TodosExcluir(int AtividadeId)
        {
            // Calls the helper without a name, so @nmAnexo goes out as null. Which rows that
            // removes is decided by AtividadeAnexoExcluir.
            excluir(AtividadeId);
        }

        /// <summary>
        /// Nome defaults to null, so the dictionary always holds both keys named in the SQL text.
        /// </summary>
        private void excluir(int AtividadeId, string Nome = null)
        {
            string sql = @"execute AtividadeAnexoExcluir @idAtividade, @nmAnexo";

            Dictionary<string, dynamic> dcParametros = new Dictionary<string, dynamic>();
            dcParametros.Add("idAtividade", AtividadeId);
            dcParametros.Add("nmAnexo", Nome);

            Ideal.Controle.Utilidades.Sistema.SQLExecutar(sql, dcParametros);
        }
    }
}
