using System;

namespace SOLRITO.Utils.PRI
{
    /// <summary>
    /// Entity type codes (as Entidades takes them) and the table that holds each: customers (C)
    /// in Clientes, suppliers (F) in Fornecedores, every other type in OutrosTerceiros, which keeps
    /// them apart by TipoEntidade (as V_ENTIDADES keys them by TipoEntidade and Entidade).
    /// </summary>
    public static class TiposEntidades
    {
        const string OUTROS_TERCEIROS = "SRTEIOGLADBJN";

        public static string Type2Name(string strTipoEntidade)
        {
            switch (strTipoEntidade)
            {
                case "C": return "Cliente";
                case "F": return "Fornecedor";
            }
            if (IsOutroTerceiro(strTipoEntidade)) return "Terceiro";
            throw new ArgumentException(string.Format("Tipo de entidade desconhecido: [{0}].", strTipoEntidade));
        }

        /// <summary>
        /// Table, extra filter and condition of one entity type. The condition matches the entity
        /// code through the @1@ placeholder; the filter stays empty because the type's own
        /// condition (TipoEntidade in OutrosTerceiros) is part of the condition.
        /// </summary>
        public static void GetTblWhere(string strTipoEntidade, ref string strTabela, ref string strWhere, ref string strCondicao)
        {
            strWhere = "";
            switch (strTipoEntidade)
            {
                case "C": strTabela = "Clientes"; strCondicao = "Cliente=@1@"; return;
                case "F": strTabela = "Fornecedores"; strCondicao = "Fornecedor=@1@"; return;
            }
            Type2Name(strTipoEntidade);
            strTabela = "OutrosTerceiros";
            strCondicao = "Terceiro=@1@ AND TipoEntidade=" + Sql.FormatFieldToSql(strTipoEntidade, true);
        }

        static bool IsOutroTerceiro(string strTipoEntidade)
        {
            return strTipoEntidade != null && strTipoEntidade.Length == 1 && OUTROS_TERCEIROS.Contains(strTipoEntidade);
        }
    }
}
