/*
 * Bridges this library's code and enum values to types loaded at run time from external
 * assemblies. The CblCriacaoExercicios Execute overload hands the class's EngineERP to a fuller
 * overload. Enums keeps local copies of four enums and turns them, or plain integer codes, into
 * instances of the same-named enum. That enum sits in an assembly named by a prefix joined to
 * strVersion under strPathPrimaveraApl and is reached through Reflection.CreateEnumInstance.
 * Integer codes are matched by if/else ladders that throw ExpectedException when nothing matches,
 * while local enums are matched by member name.
 */
using Microsoft.CSharp.RuntimeBinder;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime;
using System.Dynamic;

namespace SOLRITO.Utils.PRI
{
	public partial class HelpersCBL
	{
		public partial class CblCriacaoExercicios
		{
			/// <summary>
			/// Forwards to the overload that takes the engine as its first argument, passing the
			/// EngineERP member. strWarnMsgAll is passed on by ref, so whatever that overload
			/// assigns reaches this caller.
			/// </summary>
			public bool Execute(List<string> lstOperations, int intYearOld, int intYearNew, ref string strWarnMsgAll)
			{
				return Execute(EngineERP, lstOperations, intYearOld, intYearNew, ref strWarnMsgAll);
			}
		}
	}

	public static class Enums
	{
		/// <summary>
		/// When converting, only member names cross over, because the GetEnum methods send
		/// Value.ToString(). Each name here must therefore exist in the external enum, and renaming
		/// one breaks its lookup while changing its number does not.
		/// </summary>
		public enum PreencheRelacaoCompras
		{
			compDadosTipoDoc = 1,
			compDadosCliente = 2,
			compDadosMoeda = 3,
			compDadosCondPag = 4,
			compDadosTodos = 5,
			compDadosPrestacao = 6,
			compDadosContrato = 7
		}

		public enum PreencheRelacaoVendas
		{
			vdDadosTipoDoc = 1,
			vdDadosCliente = 2,
			vdDadosMoeda = 3,
			vdDadosCondPag = 4,
			vdDadosTodos = 5,
			vdDadosPrestacao = 6,
			vdDadosContrato = 7
		}

		/// <summary>
		/// Only the first member has an explicit number and the rest count up, so
		/// compLinha_DiferencaCalculo is 8 and vdLinha_Adiantamentos below is 7.
		/// </summary>
		public enum compTipoLinhaEspecial
		{
			compLinha_Comentario = 1,
			compLinha_DescValMercadorias,
			compLinha_DescValServicos,
			compLinha_Acerto,
			compLinha_portes,
			compLinha_OutrosServicos,
			compLinha_CustosAdicionais,
			compLinha_DiferencaCalculo
		}

		public enum vdTipoLinhaEspecial
		{
			vdLinha_Comentario = 1,
			vdLinha_DescValMercadorias,
			vdLinha_DescValServicos,
			vdLinha_Acerto,
			vdLinha_portes,
			vdLinha_OutrosServicos,
			vdLinha_Adiantamentos
		}

		/// <summary>
		/// Maps an integer code to a member name of EnumGlobalCultures in the StdBE assembly. For
		/// example, intValue 2070 selects CULT_PT. Any code outside the eight listed, such as 1,
		/// throws ExpectedException with the type name and code rather than returning null.
		/// </summary>
		public static object GetEnumGlobalCultures(string strPathPrimaveraApl, string strVersion, int intValue)
		{
			object result = null;
			if (intValue == 0)
			{
				result = Reflection.CreateEnumInstance("StdBE" + strVersion, strPathPrimaveraApl, "EnumGlobalCultures", "CULT_UNDEF", false);
			}
			else if (intValue == 1033)
			{
				result = Reflection.CreateEnumInstance("StdBE" + strVersion, strPathPrimaveraApl, "EnumGlobalCultures", "CULT_ENUS", false);
			}
			else if (intValue == 1036)
			{
				result = Reflection.CreateEnumInstance("StdBE" + strVersion, strPathPrimaveraApl, "EnumGlobalCultures", "CULT_FR", false);
			}
			else if (intValue == 1046)
			{
				result = Reflection.CreateEnumInstance("StdBE" + strVersion, strPathPrimaveraApl, "EnumGlobalCultures", "CULT_PTBR", false);
			}
			else if (intValue == 2057)
			{
				result = Reflection.CreateEnumInstance("StdBE" + strVersion, strPathPrimaveraApl, "EnumGlobalCultures", "CULT_EN", false);
			}
			else if (intValue == 2070)
			{
				result = Reflection.CreateEnumInstance("StdBE" + strVersion, strPathPrimaveraApl, "EnumGlobalCultures", "CULT_PT", false);
			}
			else if (intValue == 3082)
			{
				result = Reflection.CreateEnumInstance("StdBE" + strVersion, strPathPrimaveraApl, "EnumGlobalCultures", "CULT_ES", false);
			}
			else if (intValue == 32001)
			{
				result = Reflection.CreateEnumInstance("StdBE" + strVersion, strPathPrimaveraApl, "EnumGlobalCultures", "CULT_PTCLASSIC", false);
			}
			else
			{
				throw new ExpectedException(string.Format(UserMsg.RES_CHK_ENUMCODE_NOT_FOUND, "EnumGlobalCultures", intValue));
			}
			return result;
		}

		/// <summary>
		/// Follows the same pattern for EnumTipoPlataforma, with codes 0 to 3 in declaration order.
		/// A value of 4 or a negative value throws.
		/// </summary>
		public static object GetEnumTipoPlataforma(string strPathPrimaveraApl, string strVersion, int intValue)
		{
			object result = null;
			if (intValue == 0)
			{
				result = Reflection.CreateEnumInstance("StdBE" + strVersion, strPathPrimaveraApl, "EnumTipoPlataforma", "tpEmpresarial", false);
			}
			else if (intValue == 1)
			{
				result = Reflection.CreateEnumInstance("StdBE" + strVersion, strPathPrimaveraApl, "EnumTipoPlataforma", "tpProfissional", false);
			}
			else if (intValue == 2)
			{
				result = Reflection.CreateEnumInstance("StdBE" + strVersion, strPathPrimaveraApl, "EnumTipoPlataforma", "tpFirst", false);
			}
			else if (intValue == 3)
			{
				result = Reflection.CreateEnumInstance("StdBE" + strVersion, strPathPrimaveraApl, "EnumTipoPlataforma", "tpEvolution", false);
			}
			else
			{
				throw new ExpectedException(string.Format(UserMsg.RES_CHK_ENUMCODE_NOT_FOUND, "EnumTipoPlataforma", intValue));
			}
			return result;
		}

		/// <summary>
		/// Unlike the integer ladders, these four methods take a local enum and look it up in the
		/// BasBE assembly instead of StdBE. For example, vdDadosTodos is sent as the member name
		/// "vdDadosTodos".
		/// </summary>
		public static object GetEnumPreencheRelacaoVendas(string strPathPrimaveraApl, string strVersion, PreencheRelacaoVendas Value)
		{
			return Reflection.CreateEnumInstance("BasBE" + strVersion, strPathPrimaveraApl, "PreencheRelacaoVendas", Value.ToString(), false);
		}

		public static object GetEnumvdTipoLinhaEspecial(string strPathPrimaveraApl, string strVersion, vdTipoLinhaEspecial Value)
		{
			return Reflection.CreateEnumInstance("BasBE" + strVersion, strPathPrimaveraApl, "vdTipoLinhaEspecial", Value.ToString(), false);
		}

		public static object GetEnumPreencheRelacaoCompras(string strPathPrimaveraApl, string strVersion, PreencheRelacaoCompras Value)
		{
			return Reflection.CreateEnumInstance("BasBE" + strVersion, strPathPrimaveraApl, "PreencheRelacaoCompras", Value.ToString(), false);
		}

		public static object GetEnumcompTipoLinhaEspecial(string strPathPrimaveraApl, string strVersion, compTipoLinhaEspecial Value)
		{
			return Reflection.CreateEnumInstance("BasBE" + strVersion, strPathPrimaveraApl, "compTipoLinhaEspecial", Value.ToString(), false);
		}
	}
}
