namespace SOLRITO.Utils.PRI
{
    public partial class Plat
    {
        public partial class PltRegistryPrimavera
        {

            /// <summary>
            /// Retorna o posto do utilizador na aplicação.
            /// </summary>
            /// <param name="EngineERP">Motor ERP Primavera</param>
            /// <returns>posto do utilizador</returns>
            public static int DaPosto(PRImotor EngineERP)
            {
                int functionReturnValue = 0;
        
                // The engine's value goes through Conv.FInt before it is returned, so callers
                // always get an int rather than the platform's raw value.
                functionReturnValue = Conv.FInt(EngineERP.BSO.DSO.Plat.RegistryPrimavera.DaPosto);
                return functionReturnValue;
            }

            /// <summary>
            /// Retorna o posto do utilizador na aplicação.
            /// </summary>
            /// <returns>posto do utilizador</returns>
            public int DaPosto() => DaPosto(EngineERP);
	
        }
    }
}
