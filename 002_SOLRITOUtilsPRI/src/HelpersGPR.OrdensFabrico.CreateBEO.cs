/*
 * Builds an in-memory production order for an ERP engine from a product's routing alternative, and
 * returns it without any save call in this code. It checks that the alternative exists, fills the
 * order header, and adds article lines according to the product's dimension handling flag. It then
 * reads three queries (operations with their work centre costs, per-operation work centres, and
 * components with per-unit consumption) and joins them in memory by operation number to build each
 * operation with its components and work centres. It can also link the order to an internal
 * document line, and it wraps every failure in one outer exception.
 */
using SOLRITO.Utils.PRI;
using System;
using System.Data;

namespace SOLRITO.Utils.PRI
{
	public partial class HelpersGPR
	{
		public partial class GprOrdensFabrico
		{
			/// <summary>
			/// Returns null for a zero quantity; otherwise returns the late-bound order object.
			/// Optional string arguments default to empty, and the internal document link is only
			/// added when both ids are non-empty.
			/// </summary>
			public static object CreateBEO(
				PRImotor EngineERP,
				string strAlternativa,
				string strProduto,
				double dblQuantidade,
				DateTime dtData,
				string strDescricao = "",
				string strCliente = "",
				string strDocInternoId = "",
				string strLinhaDocInternoId = ""
			)
			{
				// Dynamic is used because every business object comes from
				// EngineERP.CreateObjInstance by class name, so properties and collection methods
				// are resolved at run time.
				dynamic objBEO = null, objOperacao = null, objComponente = null, objDocInterno = null, objCentroTrabalho = null;
				DataTable dtOperacao = null, dtComponentes = null, dtCentrosTrabalho = null;
				try
				{
					// Only exactly zero is rejected here; negative quantities carry on and scale
					// every time and component quantity below.
					if (dblQuantidade == 0.0)
						return null;

					// Drops the time of day, e.g. 14:35 becomes midnight of that day, for the
					// order and delivery dates; operation start and end dates still use dtData
					// with its time.
					DateTime dtDataSQL = new DateTime(dtData.Year, dtData.Month, dtData.Day);

					string strSQL;

					strSQL = "SELECT IDOperacao FROM GPR_ArtigoOperacoes WHERE Artigo=@1@ AND Alternativa=@2@ ";
					strSQL = Sql.FormatSql(strSQL, true, "@", false, strProduto, strAlternativa);
					// An alternative counts as existing only if it has at least one routing row;
					// the exception thrown here reaches the caller wrapped by the catch below.
					if (EngineERP.ExecuteQueryReturnDT(strSQL).Rows.Count == 0)
					{
						throw new Exception("Não existe a alternativa: [" + strAlternativa + "], para o artigo: [" + strProduto + "].");
					}

					objBEO = EngineERP.CreateObjInstance(DLL_NAME(EngineERP), CLASS_BEO());

					objBEO.ID = Guid.NewGuid().ToString();
					// The order code comes from GetNewCode using the product and the full dtData
					// value.
					objBEO.OrdemFabrico = GetNewCode(EngineERP, strProduto, dtData);
					objBEO.Artigo = strProduto;
					objBEO.Alternativa = strAlternativa;
					objBEO.DataOrdemFabrico = dtDataSQL;
					objBEO.QtOrdemFabrico = dblQuantidade;
					objBEO.QtNecessaria = dblQuantidade;
					objBEO.EstadoOF = Convert_EnumGPREstadoOF(EngineERP, Enumerados.EnumGPREstadoOF.Planeada);
					objBEO.IdCbl = Guid.NewGuid().ToString();
					objBEO.DataEntrega = dtDataSQL;
					// Strs.SubString is called from position 0 with length 50 before the value is
					// stored.
					objBEO.Descricao = Strs.SubString(strDescricao, 0, 50);
					objBEO.Cliente = strCliente;
					objBEO.Confirmada = true;

					// para o caso de que tem uma ordem de fabrico para cada dimensão
					strSQL = "SELECT TratamentoDim FROM Artigo WHERE artigo = @1@";
					strSQL = Sql.FormatSql(strSQL, true, "@", false, strProduto);
					// The scalar is read as a byte and cast to the dimension enum; a value outside
					// the enum's named members falls to the default branch and throws.
					byte iTrataDim = Conv.FByt(EngineERP.ExecuteQueryReturnScalar(strSQL));
					switch ((Enumerados.EnumTrataDimensoesArtigo)iTrataDim)
					{
						case Enumerados.EnumTrataDimensoesArtigo.Tratar:
							throw new Exception("Artigo com dimensoes pai: não tratado: [" + strProduto + "].");

						case Enumerados.EnumTrataDimensoesArtigo.Matricial:
							// Matricial products are only accepted when the new object already
							// holds article lines; this code adds none for them.
							if (objBEO.Artigos.NumItens == 0)
							{
								throw new Exception("Não se pode criar uma Ordem de Fabrico para este artigo, pois tem dimensões: [" + strProduto + "].");
							}
							break;

						case Enumerados.EnumTrataDimensoesArtigo.NaoTratar:
							// For products without dimension handling one article line carries the
							// whole quantity, so the component loop below runs once per operation.
							objDocInterno = EngineERP.CreateObjInstance(DLL_NAME(EngineERP), "GprBEOFArtigo");
							objDocInterno.ID = Guid.NewGuid().ToString();
							objDocInterno.Artigo = strProduto;
							objDocInterno.QtOF = dblQuantidade;
							objDocInterno.EstadoRegisto = PltEmulate.Convert_EnumEstadoRegisto(EngineERP, Enumerados.EnumEstadoRegisto.Confirmado);
							objBEO.Artigos.Insere(objDocInterno);
							break;

						default:
							throw new Exception("Invalid TrataDimensoes flag: [" + iTrataDim.ToString() + "]");
					}

					strSQL = "SELECT ao.*, ct.IdCentroTrabalho, ct.CustoHoraMaquinaCalculado, ct.CustoHoraOperadorCalculado " + Environment.NewLine +
						"FROM GPR_ArtigoOperacoes ao " + Environment.NewLine +
						"INNER JOIN GPR_CentrosTrabalho ct ON (ao.IdCentroTrabalho = ct.IdCentroTrabalho) " + Environment.NewLine +
						"WHERE (ao.Artigo = @1@) AND (ao.Alternativa = @2@)";
					strSQL = Sql.FormatSql(strSQL, true, "@", false, strProduto, strAlternativa);
					dtOperacao = EngineERP.ExecuteQueryReturnDT(strSQL);

					strSQL = "SELECT ct.*, ao.Operacao " + Environment.NewLine +
						"FROM GPR_ArtigoCentrosTrabalho ct " + Environment.NewLine +
						"INNER JOIN GPR_ArtigoOperacoes ao ON (ct.IDOperacao = ao.IDOperacao) " + Environment.NewLine +
						"WHERE (ao.Artigo = @1@) AND (ao.Alternativa = @2@)";
					strSQL = Sql.FormatSql(strSQL, true, "@", false, strProduto, strAlternativa);
					dtCentrosTrabalho = EngineERP.ExecuteQueryReturnDT(strSQL);


					// QtUni is consumption per unit with waste: Consumo 2, ConsumoPor 0 (treated
					// as 1), Desperdicio 5 gives 2 / 1 * 1.05 = 2.1; QtPrevista multiplies that by
					// the third parameter.
					strSQL = "SELECT ac.IDOperacao, ao.Operacao, ac.Artigo, ac.Componente, a.PCPadrao, a.PCMedio, " + Environment.NewLine +
						"   @3@ * IsNull(ac.Consumo, 0) / IsNull(NullIf (ac.ConsumoPor, 0), 1) * (1 + IsNull(ac.Desperdicio, 0) / 100) AS QtPrevista," + Environment.NewLine +
						"   IsNull(ac.Consumo, 0) / IsNull(NullIf (ac.ConsumoPor, 0), 1) * (1 + IsNull(ac.Desperdicio, 0) / 100) AS QtUni " + Environment.NewLine +
						"FROM GPR_ArtigoComponentes ac " + Environment.NewLine +
						"INNER JOIN Artigo a ON ac.Componente = a.Artigo " + Environment.NewLine +
						"INNER JOIN GPR_ArtigoOperacoes ao ON ac.IDOperacao = ao.IDOperacao " + Environment.NewLine +
						"WHERE (ao.Artigo = @1@) " + Environment.NewLine +
						"  AND (ao.Alternativa = @2@)";
					// The quantity is the third argument and fills @3@, the multiplier for
					// QtPrevista.
					strSQL = Sql.FormatSql(strSQL, true, "@", false, strProduto, strAlternativa, dblQuantidade);
					dtComponentes = EngineERP.ExecuteQueryReturnDT(strSQL);

					// inserir os dados da operação na OF:
					if (dtOperacao.Rows.Count > 0)
					{
						for (int i = 0; i <= dtOperacao.Rows.Count - 1; i++)
						{
							objOperacao = EngineERP.CreateObjInstance(DLL_NAME(EngineERP), "GprBEOFOperacao");
							objOperacao.ID = Guid.NewGuid().ToString();
							objOperacao.EstadoRegisto = PltEmulate.Convert_EnumEstadoRegisto(EngineERP, Enumerados.EnumEstadoRegisto.Confirmado);
							// The routing IDOperacao is not copied; the operation is keyed below
							// only by its Operacao number.
							objOperacao.IDOperacao = 0;
							objOperacao.Operacao = Conv.FSho(dtOperacao.Rows[i]["Operacao"]);
							objOperacao.OperacaoProducao = Conv.FStr(dtOperacao.Rows[i]["OperacaoProducao"]);

							objOperacao.IDCentroTrabalho = Conv.FInt(dtOperacao.Rows[i]["IDCentroTrabalho"]);
							objOperacao.FatorOcupacao = Conv.FDbl(dtOperacao.Rows[i]["FatorOcupacao"]);
							objOperacao.IDCentroTrabalho = Conv.FInt(dtOperacao.Rows[i]["IdCentroTrabalho"]);

							objOperacao.DataIniPrevista = dtData;
							// Every operation starts at dtData and ends TempoOperacao minutes
							// later, using the unscaled routing time rather than TempoPrevisto.
							objOperacao.DataFimPrevista = dtData.AddMinutes(Conv.FDbl(dtOperacao.Rows[i]["TempoOperacao"]));
							objOperacao.Descricao = Conv.FStr(dtOperacao.Rows[i]["Descricao"]);
							objOperacao.CoeficienteSobreposicao = Conv.FDbl(dtOperacao.Rows[i]["CoeficienteSobreposicao"]);
							objOperacao.CustoMaquina = Conv.FDec(dtOperacao.Rows[i]["CustoHoraMaquinaCalculado"]);
							objOperacao.CustoOperador = Conv.FDec(dtOperacao.Rows[i]["CustoHoraOperadorCalculado"]);
							// Per-unit times are scaled by the ordered quantity: TempoOperacao 30
							// per TempoOperacaoPor 10, quantity 4, gives 4 * 30 / 10 = 12.
							// TempoOperacaoPor 0 or null is treated as 1, as ConsumoPor is in the
							// component query.
							double dblTempoOperacaoPor = Conv.FDbl(dtOperacao.Rows[i]["TempoOperacaoPor"]);
							if (dblTempoOperacaoPor == 0.0)
								dblTempoOperacaoPor = 1.0;
							objOperacao.TempoPrevisto = dblQuantidade * (Conv.FDbl(dtOperacao.Rows[i]["TempoOperacao"]) / dblTempoOperacaoPor);
							objOperacao.TempoMaquinaPrevisto = dblQuantidade * (Conv.FDbl(dtOperacao.Rows[i]["TempoMaquina"]) / dblTempoOperacaoPor);
							objOperacao.TempoOperadorPrevisto = dblQuantidade * (Conv.FDbl(dtOperacao.Rows[i]["TempoOperador"]) / dblTempoOperacaoPor);
							objOperacao.UnidadeTempo = Conv.FStr(dtOperacao.Rows[i]["UnidadeTempo"]);
							// Operations get the EmExecucao state although the order header was
							// set to Planeada.
							objOperacao.EstadoOperacao = Convert_EnumGPREstadoOFOper(EngineERP, Enumerados.EnumGPREstadoOF.EmExecucao);

							objOperacao.IdCbl = Guid.NewGuid().ToString();

							objOperacao.IDTipoHora = 1;
							objOperacao.Confirmada = true;

							// Components are matched twice, by operation number and by the article
							// of each order article line; the planned quantity is QtUni times that
							// line's QtOF, so QtUni 2.1 and QtOF 10 give 21.
							foreach (var strTemp in objBEO.Artigos)
							{
								if (dtComponentes.Rows.Count > 0)
								{
									foreach (DataRow objRow in dtComponentes.Rows)
									{
										if (Conv.FSho(objRow["Operacao"]) == Conv.FSho(objOperacao.Operacao) && Conv.FStr(objRow["Artigo"]) == Conv.FStr(strTemp.Artigo))
										{
											objComponente = EngineERP.CreateObjInstance(DLL_NAME(EngineERP), "GprBEOFComponente");

											objComponente.ID = Guid.NewGuid().ToString();
											objComponente.EstadoRegisto = PltEmulate.Convert_EnumEstadoRegisto(EngineERP, Enumerados.EnumEstadoRegisto.Confirmado);
											objComponente.Artigo = Conv.FStr(objRow["Artigo"]);
											objComponente.Componente = Conv.FStr(objRow["Componente"]);
											// Components are due when their operation is planned
											// to end.
											objComponente.DataPrevista = objOperacao.DataFimPrevista;
											objComponente.QtPrevista = Conv.FDbl(objRow["QtUni"]) * strTemp.QtOF;
											objComponente.QtUniPrevista = Conv.FDbl(objRow["QtUni"]);
											objComponente.Preco = Conv.FDec(objRow["PCMedio"]);
											objOperacao.Componentes.Insere(objComponente);
											objComponente = null;
										}
									}
								}
							}

							bool blnCentroInserido = false;
							if (dtCentrosTrabalho.Rows.Count > 0)
							{
								foreach (DataRow objRow in dtCentrosTrabalho.Rows)
								{
									// Work centre rows are matched to the operation by its number;
									// each match adds the configured work centre at 100%
									// occupation.
									if (Conv.FInt(objRow["Operacao"]) == Conv.FInt(objOperacao.Operacao))
									{
										objCentroTrabalho = EngineERP.CreateObjInstance(DLL_NAME(EngineERP), "GprBEOFCentroTrabalho");
										objCentroTrabalho.EstadoRegisto = PltEmulate.Convert_EnumEstadoRegisto(EngineERP, Enumerados.EnumEstadoRegisto.Confirmado);
										objCentroTrabalho.IDCentroTrabalho = Conv.FInt(objRow["IDCentroTrabalho"]);
										objCentroTrabalho.FatorOcupacao = 100.0;
										objOperacao.CentrosTrabalho.Insere(objCentroTrabalho);
										objCentroTrabalho = null;
										blnCentroInserido = true;
									}
								}
							}
							// When no row in GPR_ArtigoCentrosTrabalho matches the operation, the
							// work centre from the operation's own routing row is added instead,
							// so each operation gets at least one centre.
							if (!blnCentroInserido)
							{
								// Inserir o primeiro centro de trabalho
								objCentroTrabalho = EngineERP.CreateObjInstance(DLL_NAME(EngineERP), "GprBEOFCentroTrabalho");
								objCentroTrabalho.EstadoRegisto = PltEmulate.Convert_EnumEstadoRegisto(EngineERP, Enumerados.EnumEstadoRegisto.Confirmado);
								objCentroTrabalho.IDCentroTrabalho = Conv.FInt(dtOperacao.Rows[i]["IDCentroTrabalho"]);
								objCentroTrabalho.FatorOcupacao = 100.0;
								objOperacao.CentrosTrabalho.Insere(objCentroTrabalho);
								objCentroTrabalho = null;
							}

							// Operations are inserted in the row order returned by the operations
							// query.
							objBEO.Operacoes.Insere(objOperacao);
						}

						short iNumOperacoes = Conv.FSho(objBEO.Operacoes.NumItens);
						if (iNumOperacoes > 0)
						{
							// The collection is read 1-based: the order starts when the first
							// inserted operation starts and ends when the last inserted one ends,
							// and the delivery date then replaces the midnight date set earlier.
							objBEO.DataIniPrevista = objBEO.Operacoes.GetEdita(1).DataIniPrevista;
							objBEO.DataFimPrevista = objBEO.Operacoes.GetEdita(iNumOperacoes).DataFimPrevista;
							objBEO.DataEntrega = objBEO.DataFimPrevista;
						}
					} // If dtOperacao.Rows.Count > 0 Then

					// Both ids pass through Conv.FStr before their lengths are checked.
					strDocInternoId = Conv.FStr(strDocInternoId);
					strLinhaDocInternoId = Conv.FStr(strLinhaDocInternoId);

					if ((strDocInternoId.Length > 0) && (strLinhaDocInternoId.Length > 0))
					{
						// The internal document link records the full quantity, product, client
						// and the unstripped dtData.
						objDocInterno = EngineERP.CreateObjInstance(DLL_NAME(EngineERP), "GprBEOFInterno");
						objDocInterno.IDInterno = strDocInternoId;
						objDocInterno.IDLinhaInterno = strLinhaDocInternoId;
						objDocInterno.Quantidade = dblQuantidade;
						objDocInterno.Artigo = strProduto;
						objDocInterno.Data = dtData;
						objDocInterno.Entidade = strCliente;
						objDocInterno.EstadoRegisto = PltEmulate.Convert_EnumEstadoRegisto(EngineERP, Enumerados.EnumEstadoRegisto.Confirmado);
						objBEO.Internos.Insere(objDocInterno);
					}

					return objBEO;
				}
				catch (Exception erp)
				{
					// Every failure, including the validation messages above, surfaces with this
					// message and the original as inner exception.
					throw new Exception("Error creating Production Order.", erp);
				}
				finally
				{
					// Clearing locals here does not affect the returned object, as the return
					// value was already taken.
					dtOperacao = null; dtComponentes = null; dtCentrosTrabalho = null;
					objComponente = null; objOperacao = null; objCentroTrabalho = null; objDocInterno = null; objBEO = null;
				}
			}
		}
	}
}
