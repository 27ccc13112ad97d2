namespace SOLRITO.Utils.PRI
{
    /// <summary>
    /// Codes the GPR helpers pass to the ERP's enum converters (PltEmulate.Convert_EnumEstadoRegisto,
    /// HelpersGPR.GprOrdensFabrico.Convert_EnumGPREstadoOF / Convert_EnumGPREstadoOFOper), taken
    /// from PltEmulate's and GprBSconst's codes, and the item's dimension handling.
    /// </summary>
    public static class Enumerados
    {
        /// <summary>
        /// Artigo.TratamentoDim, with GcpBSConst's dimension codes: 0 no dimensions (one product
        /// line), 1 parent item (rejected), 2 item with matrix dimensions.
        /// </summary>
        public enum EnumTrataDimensoesArtigo
        {
            NaoTratar = GcpBSConst.ART_DIM_NAO,
            Tratar = GcpBSConst.ART_DIM_PAI,
            Matricial = GcpBSConst.ART_DIM_FILHO,
        }

        public static class EnumEstadoRegisto
        {
            /// <summary>Records added to a new order: inserted (EUM_ESTADO_REGISTO_INSERIDO, 3).</summary>
            public const short Confirmado = PltEmulate.EUM_ESTADO_REGISTO_INSERIDO;
        }

        public static class EnumGPREstadoOF
        {
            /// <summary>A new, confirmed order that has not started: OF_ESTADO_POR_INICIAR (2).</summary>
            public const short Planeada = GprBSconst.OF_ESTADO_POR_INICIAR;
            /// <summary>
            /// Passed for a new order's operations to Convert_EnumGPREstadoOFOper, so it is an
            /// operation code: OFOper_ESTADO_EM_CURSO (8).
            /// </summary>
            public const short EmExecucao = GprBSconst.OFOper_ESTADO_EM_CURSO;
        }
    }
}
