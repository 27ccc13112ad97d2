
/*
 * Groups helpers that all work against one PRImotor instance. The HelpersGPR constructor stores
 * the engine and hands that same instance to each of the three helper objects it creates, which
 * callers then reach through read-only properties.
 */
namespace    SOLRITO.Utils.PRI
    {
    public                                              partial class       HelpersGPR
        {
        PRImotor                                        EngineERP;
        /// <summary>
        /// Passes the engine on without any null check, so a null engine ends up stored in every
        /// helper.
        /// </summary>
        public                                          HelpersGPR              (   PRImotor                Engine        )
                                                                                        {
                                                        EngineERP                       = Engine;
                                                        OrdensFabrico                   = new GprOrdensFabrico              ( Engine );
                                                        DiariosTrabalho                 = new GprDiariosTrabalho            ( Engine );
                                                        CriacaoExercicios               = new GprCriacaoExercicios         ( Engine );
                                                        }

        /// <summary>
        /// This is a get-only auto-property, so the constructor is the only place it can be set,
        /// and each access returns the same instance.
        /// </summary>
        public                                              GprOrdensFabrico    OrdensFabrico           { get; }
        public                                              GprDiariosTrabalho     DiariosTrabalho         { get; }
		public                                              GprCriacaoExercicios    CriacaoExercicios       { get; }
		
						//      exercicios          ---------------------------------------------------------------------------------

		public																	partial class       GprCriacaoExercicios
			{					
			/// <summary>
			/// Holds the same engine instance that HelpersGPR passes in when it builds this helper.
			/// </summary>
			PRImotor                                        EngineERP;											
																				
            public																GprCriacaoExercicios    (   PRImotor Engine )
                                                                                        {
                                                        // Keeps the reference as given, with no copy and no
                                                        // validation.
                                                        EngineERP                       = Engine;
                                                        }
			
		    }


			}

		}
