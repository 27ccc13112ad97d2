/*
 * Carries one work-log entry to and from GprDiariosTrabalho: BeginWorkPart reads the operator,
 * work centre, operation, quantities and DataIni, then writes IdDiarioTrabalhoPendente.
 * EndWorkPart reads that id with the end fields and writes IdDiarioTrabalhoTerminado.
 */
#region usings

using System;

#endregion

namespace SOLRITO.Utils.PRI
{
	public partial class HelpersGPR
	{
		public partial class GprDadosDiarioTrabalho
		{
			/// <summary>
            ///  Última linha de diario de trabalho inserido na BD
            /// </summary>
            public int IdDiarioTrabalhoPendente { get; set; }
            /// <summary>
            /// Última linha de diario de trabalho inserido na BD
            /// </summary>
            public int IdDiarioTrabalhoTerminado { get; set; }

            public int IdOperador { get; set; }
            public int IdOperadorExecucao { get; set; }
            public int IdCentroTrabalho { get; set; }
            public int IdOrdemFabrico { get; set; }
            public int IdOrdemFabricoOperacao { get; set; }
            public string OrdemFabrico { get; set; }
            public string Produto { get; set; }
            public double QtRejeitada { get; set; }
            public double QtFabricada { get; set; }
            public double QtReaproveitada { get; set; }
            public string Observacoes { get; set; }
            public float QtFabricada2 { get; set; }
            public DateTime DataIni { get; set; }
            public DateTime DataFim { get; set; }
            public string CodigoTurno { get; set; }

            public bool OperacaoAcabada { get; set; }
		}
	}
}
