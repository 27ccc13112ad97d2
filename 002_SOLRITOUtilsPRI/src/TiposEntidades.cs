using System;

namespace SOLRITO.Utils.PRI
{
    /// <summary>
    /// Entity type codes (as Entidades takes them) and the table that holds each: customers (C)
    /// in Clientes, suppliers (F) in Fornecedores, every other type in OutrosTerceiros (keyed by
    /// Terceiro alone, as Categories has it).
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
        /// code through the @1@ placeholder; the filter stays empty.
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
            strCondicao = "Terceiro=@1@";
        }

        static bool IsOutroTerceiro(string strTipoEntidade)
        {
            return strTipoEntidade != null && strTipoEntidade.Length == 1 && OUTROS_TERCEIROS.Contains(strTipoEntidade);
        }
    }
}
