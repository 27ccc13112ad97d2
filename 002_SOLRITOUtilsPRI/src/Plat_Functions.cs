/*
 * Converts between calendar months and accounting months for a fiscal year starting in month
 * IFMesInicio, and derives the fiscal year of a calendar month. It also runs check-digit
 * validators for Portuguese, Spanish and French tax numbers, Portuguese social-security numbers,
 * and Portuguese and Spanish bank numbers. All methods are static and share no state.
 * ValidaNumContribuinte is the public entry for tax numbers and sends each location to its own
 * private validator. Siret_IsValid reuses Siren_IsValid on its first nine digits, and ValidaNIB_SP
 * calls ValidaContaBancaria once for each of its two control digits.
 */
using System;
using System.Linq;

namespace SOLRITO.Utils.PRI
{
    public partial class Plat
    {
        /// <summary>
        /// Métodos que são apenas utilizados por Apps Migradas no PDX, baseados no ADW.
        /// </summary>
        public class FuncoesGlobais
        {
            ///<Summary>Mapeia Mês Civil em Contabilístico</Summary>
            public static int MapeiaMesCivilMesContabilistico(int MesCivil, int IFMesInicio)
            {
                int ret, auxMes;

                // Month 0 and months 13 to 15 lie outside the calendar cycle, so they are returned
                // unchanged rather than shifted.
                if (MesCivil == 0 || (MesCivil >= 13 && MesCivil <= 15))
                {
                    ret = MesCivil;
                }
                else
                {
                    // Shifts the month so that IFMesInicio becomes accounting month 1. With
                    // IFMesInicio 7: month 7 gives 1, month 12 gives 6, and month 3 gives -3,
                    // which the next branch turns into 9.
                    auxMes = MesCivil - IFMesInicio + 1;
                    // A negative result means the month falls before the fiscal start, so it wraps
                    // into the previous fiscal year's numbering by adding 12.
                    if (auxMes < 0)
                    {
                        auxMes = auxMes + 12;
                    }
                    else if (auxMes == 0)
                    {
                        // A result of 0 is the month just before the fiscal start, for example
                        // month 6 with IFMesInicio 7, which is the last accounting month, 12.
                        auxMes = 12;
                    }

                    ret = auxMes;
                }

                return ret;
            }

            /// <summary>
            /// Mapeia Mês Contabilístico em Civil
            /// </summary>
            /// <param name="MesContabilidade"></param>
            /// <param name="IFMesInicio"></param>
            /// <returns></returns>
            public static int MapeiaMesContabilisticoMesCivil(int MesContabilidade, int IFMesInicio)
            {
                int ret;

                // Month 0 and months 13 to 15 pass through unchanged, which mirrors
                // MapeiaMesCivilMesContabilistico.
                if (MesContabilidade == 0 || (MesContabilidade >= 13 && MesContabilidade <= 15))
                {
                    ret = MesContabilidade;
                }
                else
                {
                    // Inverse of the civil-to-accounting shift. With IFMesInicio 7, accounting
                    // month 9 gives 7 + 9 - 1 = 15, which wraps to calendar month 3.
                    int auxMesContab = IFMesInicio + MesContabilidade - 1;
                    // Only one wrap is applied, so the result stays between 1 and 12 only while
                    // both inputs are between 1 and 12.
                    if (auxMesContab > 12)
                    {
                        auxMesContab -= 12;
                    }

                    ret = auxMesContab;
                }

                return ret;
            }

            /// <summary>
            /// Calcula o ano contabilistico.
            /// </summary>
            /// <param name="Mes"></param>
            /// <param name="Ano"></param>
            /// <param name="IFMesInicio"></param>
            /// <returns>Ano Contabilístico. (Se Mes=13, 15, ... Ano == Ano)</returns>
            public static int DaAnoContabilistico(int Mes, int Ano, int IFMesInicio)
            {
                try 
	            {
                    // -1 is returned for months outside 0 to 15.
                    int _AnoContab = -1;

                    //Valor por defeito
                    if (Mes < 0 | Mes > 15)
                    {
                        _AnoContab = -1;
                    }
                    else if (Mes == 0 | (Mes >= 13 & Mes <= 15))
                    {
                        // Month 0 and months 13 to 15 are not tied to a calendar month, so the
                        // given year is kept.
                        _AnoContab = Ano;
                    }
                    else
                    {
                        //0 < Mês (civil) < 13
                        int v_MesIni = IFMesInicio;
                        // A calendar month earlier than the fiscal start month belongs to the
                        // fiscal year that began in the previous calendar year. With IFMesInicio
                        // 7, month 3 of year Y gives Y - 1, while month 7 or later gives Y.
                        if (Mes < v_MesIni)
                        {
                            _AnoContab = Ano - 1;
                        }
                        else
                        {
                            _AnoContab = Ano;
                        }
                    }

                    return _AnoContab;
	            }
	            catch (Exception)
	            {
		            throw;
	            }
            }

            ///<Summary>Valida NIB de Espanha</Summary>
            private static bool ValidaNIB_SP(string strNIB)
            {
                // Any exception, such as a null input, makes the method return false instead of
                // propagating.
                try
                {
                    int i;
                    bool F_Result = true;
                    string v_sNIB = "";
                    // Keeps only the digit characters, so separators such as spaces or dashes do
                    // not affect the length check or the split that follows.
                    for (i = 1; i <= strNIB.Length; i++)
                    {
                        if (Misc.IsNumeric(strNIB.Substring(i - 1, 1)))
                            v_sNIB = v_sNIB + strNIB.Substring(i - 1, 1);
                    }

                    // The 20 digits split into 4 bank digits, 4 branch digits, 2 control digits
                    // and 10 account digits. The first control digit covers the bank and branch,
                    // and the second covers the account.
                    if (v_sNIB.Length == 20)
                    {
                        string strBanco = v_sNIB.Substring(0, 4);
                        string strAgencia = v_sNIB.Substring(4, 4);
                        string strContaBancaria;
                        string strCaracterControlo1 = v_sNIB.Substring(8, 1);
                        string strCaracterControlo2 = v_sNIB.Substring(9, 1);
                        strContaBancaria = v_sNIB.Substring(10, 10);
                        // The 8 bank-and-branch digits are checked with blnConta false, so they
                        // are weighted from v_Pesos[7] downward. The account digits are checked
                        // only when this first check passes.
                        if (ValidaContaBancaria(strBanco + strAgencia, strCaracterControlo1, false) == false)
                        {
                            F_Result = false;
                        }
                        else if (ValidaContaBancaria(strContaBancaria, strCaracterControlo2, true) == false)
                        {
                            F_Result = false;
                        }
                    }
                    else
                    {
                        F_Result = false;
                    }

                    return F_Result;
                }
                catch (Exception)
                {
                    return false;
                }
            }
            /// <summary>
            /// Weighted modulo-11 check digit. The input must have no more digits than v_Mult
            /// allows (10 for an account, 8 otherwise), because each digit moves the weight index
            /// one step lower.
            /// </summary>
            private static bool ValidaContaBancaria(string strNumero, string strCaracterControlo, bool blnConta)
            {
                int i, v_Mult;
                long v_Result;
                int v_Int, v_Digito;
                // The array has 11 slots, but only indexes 0 to 9 are filled and read.
                int[] v_Pesos = new int[11];
                v_Pesos[0] = 6;
                v_Pesos[1] = 3;
                v_Pesos[2] = 7;
                v_Pesos[3] = 9;
                v_Pesos[4] = 10;
                v_Pesos[5] = 5;
                v_Pesos[6] = 8;
                v_Pesos[7] = 4;
                v_Pesos[8] = 2;
                v_Pesos[9] = 1;
                bool F_Result = false;

                // The starting weight index depends on the digit count. A 10-digit account starts
                // at v_Pesos[9] and an 8-digit bank-and-branch value starts at v_Pesos[7], so the
                // last digit always gets v_Pesos[0].
                if (blnConta)
                {
                    v_Mult = 10;
                }
                else
                {
                    v_Mult = 8;
                }

                v_Result = 0;
                for (i = 1; i <= strNumero.Length; i++)
                {
                    // Each digit is multiplied by the current weight, and the weights step
                    // backwards through the array as the digits advance.
                    v_Result = v_Result + (v_Pesos[v_Mult - 1] * Conv.FLng(strNumero.Substring(i - 1, 1)));
                    v_Mult = v_Mult - 1;
                }

                v_Int = Conv.FInt(v_Result % 11);
                // The check digit is 11 minus the remainder, then folded into one digit: 10
                // becomes 1 and 11, which comes from a remainder of 0, becomes 0.
                v_Digito = 11 - v_Int;

                if (v_Digito == 10)
                {
                    v_Digito = 1;
                }
                if (v_Digito == 11)
                {
                    v_Digito = 0;
                }
                // The expected control character is converted to a number and compared with the
                // computed digit.
                if (v_Digito == Conv.FInt(strCaracterControlo))
                {
                    F_Result = true;
                }
                else
                {
                    F_Result = false;
                }

                return F_Result;
            }

            ///<Summary>Valida NIB de Portugal</Summary>
            ///<Summary>in strNIB = NIB 21 Dígitos</Summary>
            private static bool ValidaNIB_PT(string strNIB)
            {
                try
                {
                    // Only a string of exactly 21 numeric characters is checked further, and
                    // anything else is rejected before parsing.
                    if (strNIB.Length != 21)
                    {
                        return false;
                    }
                    if (!Misc.IsNumeric(strNIB))
                    {
                        return false;
                    }

                    // A 21-digit value exceeds double precision, so the remainder is computed on a
                    // decimal value, which holds it exactly.
                    decimal d = decimal.Parse(strNIB);
                    // The number is valid when the whole 21-digit value leaves a remainder of 1
                    // when divided by 97.
                    if (d % 97 == 1)
                    {
                        return true;
                    }
                    return false;

                }
                catch
                {
                    return false;
                }

            }

            ///<summary>Verifica se o NISS é válido em Portugal</summary>
            private static bool ValidaNISS_PT(string strNISS)
            {
                // Only indexes 0 to 9 receive products. The eleventh digit is the check digit and
                // is read separately.
                int[] v_Mult = new int[11];


                try
                {
                    //Verificar se existem 11 dígitos
                    if (strNISS.Length != 11)
                    {
                        return false;
                    }

                    // Verificar se é numérico

                    if (!Misc.IsNumeric(strNISS))
                    {
                        return false;
                    }

                    // Calcular dígito de verificação
                    int v_Digito = Conv.FInt(strNISS.Substring(10, 1));

                    // The first ten digits are weighted 29, 23, 19, 17, 13, 11, 7, 5, 3 and 2 in
                    // that order.
                    v_Mult[0] = Conv.FInt(strNISS.Substring(0, 1)) * 29;
                    v_Mult[1] = Conv.FInt(strNISS.Substring(1, 1)) * 23;
                    v_Mult[2] = Conv.FInt(strNISS.Substring(2, 1)) * 19;
                    v_Mult[3] = Conv.FInt(strNISS.Substring(3, 1)) * 17;
                    v_Mult[4] = Conv.FInt(strNISS.Substring(4, 1)) * 13;
                    v_Mult[5] = Conv.FInt(strNISS.Substring(5, 1)) * 11;
                    v_Mult[6] = Conv.FInt(strNISS.Substring(6, 1)) * 7;
                    v_Mult[7] = Conv.FInt(strNISS.Substring(7, 1)) * 5;
                    v_Mult[8] = Conv.FInt(strNISS.Substring(8, 1)) * 3;
                    v_Mult[9] = Conv.FInt(strNISS.Substring(9, 1)) * 2;
                    int i;
                    int v_Soma = 0;

                    for (i = 1; i <= 10; i++)
                    {
                        v_Soma = v_Soma + v_Mult[i - 1];
                    }

                    // The expected check digit is 9 minus the units digit of the weighted sum. For
                    // example, a sum of 123 gives remainder 3, so the eleventh digit must be 6.
                    int v_Resto = v_Soma % 10;

                    if (9 - v_Resto == v_Digito)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch (Exception)
                {
                    return false;
                }

            }

            ///<summary>Valida o NIF de vários paises, de momento valida (FR, ES, PT)</summary>
            ///<param name="strNumContribuinte">N. Contribuinte a validar</param>
            ///<param name="enuLocalizacao">
            ///<para><see cref="EnumLocalizacaoSede.lsPortugalCont"/></para>
            ///<para><see cref="EnumLocalizacaoSede.lsFranca"/></para>
            ///<para><see cref="EnumLocalizacaoSede.lsEspanha"/></para>
            ///</param>
            ///<returns>Booleano true para NIF válido</returns>
            public static bool ValidaNumContribuinte(string strNumContribuinte, EnumLocalizacaoSede enuLocalizacao = EnumLocalizacaoSede.lsPortugalCont)
            {
                bool lExecSucesso = false;
                try
                {

                    // Portugal mainland, Azores and Madeira share one validator, France and Spain
                    // each have their own, and any other location is reported invalid.
                    switch (enuLocalizacao)
                    {
                        case EnumLocalizacaoSede.lsFranca:
                            return ValidaNumContribuinte_FR(strNumContribuinte);
                        case EnumLocalizacaoSede.lsEspanha:
                            // The input is upper-cased because the Spanish validator compares
                            // control letters and prefix letters in upper case only.
                            strNumContribuinte = strNumContribuinte.ToUpper();
                            bool retorno = ValidaNumContribuinte_SP(strNumContribuinte, ref lExecSucesso);
                            // The Spanish validator reports through lExecSucesso whether it
                            // completed. If it did not, an exception is raised rather than a false
                            // result being returned.
                            if (!lExecSucesso) throw new Exception("Número de Contribuinte inválido.");
                            return retorno;
                        case EnumLocalizacaoSede.lsPortugalCont:
                        case EnumLocalizacaoSede.lsAcores:
                        case EnumLocalizacaoSede.lsMadeira:
                            return ValidaNumContribuinte_PT(strNumContribuinte);
                        default:
                            return false;
                    }
                }
                catch
                {
                    throw;
                }
            }

            ///<summary>Valida Numero SIREN</summary>
            ///<param name="pvValue"></param>
            ///<returns>true para válido</returns>
            private static bool Siren_IsValid(string pvValue)
            {
                // Luhn-style check over a 9-digit value. Every second digit from the left
                // (positions 2, 4, 6 and 8) is doubled, and a product of 10 or more has 9
                // subtracted.
                if (!Misc.IsNumeric(pvValue))
                {
                    return false;
                }
                if (Conv.FLng(pvValue).ToString().PadLeft(9, '0').Length != 9)
                {
                    return false;
                }

                // An all-zero value would give a sum of 0 and pass the modulo-10 test, so it is
                // rejected explicitly.
                if (pvValue == "000000000")
                {
                    return false;
                }
                else
                {
                    int i, temp;
                    int totalsiren = 0;
                    for (i = 1; i <= pvValue.Length; i++)
                    {
                        temp = Conv.FInt(pvValue.Substring(i - 1, 1));
                        if (i % 2 == 0)
                        {
                            temp = temp * 2;
                        }

                        if (temp >= 10)
                        {
                            totalsiren = totalsiren + (temp - 9);
                        }
                        else
                        {
                            totalsiren = totalsiren + temp;
                        }
                    }
                    // The value is valid when the digit total is a multiple of 10.
                    return totalsiren % 10 == 0;
                }
            }

            ///<Summary>Valida NIF da França</Summary>
            private static bool ValidaNumContribuinte_FR(string strNumContribuinte)
            {
                // Only 9-digit and 14-digit values are checked. A value of either length is
                // accepted if either the SIRET check or the SIREN check accepts it, and the
                // non-short-circuit | runs both checks.
                if (strNumContribuinte.Length == 9)
                {
                    return Siret_IsValid(strNumContribuinte) | Siren_IsValid(strNumContribuinte);
                }
                else if (strNumContribuinte.Length == 14)
                {
                    return Siret_IsValid(strNumContribuinte) | Siren_IsValid(strNumContribuinte);
                }

                return false;
            }

            /// <summary>Valida NIF de Portugal</summary>
            /// <param name="strNumContribuinte">Número do contribuinte</param>
            /// <returns></returns>
            private static bool ValidaNumContribuinte_PT(string strNumContribuinte)
            {
                // A null or otherwise failing input ends in the catch block below and returns
                // false.
                try
                {
                    //Verificar se existem 9 dígitos
                    if (strNumContribuinte.Length != 9)
                    {
                        return false;
                    }

                    // Verificar se é numérico

                    if (!Misc.IsNumeric(strNumContribuinte))
                    {
                        return false;
                    }

                    // Calcular dígito de verificação
                    int v_Digito = Conv.FInt(strNumContribuinte.Substring(8, 1));


                    long v_Soma = 0;

                    // The first eight digits are weighted 9 down to 2. For 123456789 the sum is 9
                    // + 16 + 21 + 24 + 25 + 24 + 21 + 16 = 156.
                    v_Soma = v_Soma + (Conv.FInt(strNumContribuinte.Substring(0, 1)) * 9);
                    v_Soma = v_Soma + (Conv.FInt(strNumContribuinte.Substring(1, 1)) * 8);
                    v_Soma = v_Soma + (Conv.FInt(strNumContribuinte.Substring(2, 1)) * 7);
                    v_Soma = v_Soma + (Conv.FInt(strNumContribuinte.Substring(3, 1)) * 6);
                    v_Soma = v_Soma + (Conv.FInt(strNumContribuinte.Substring(4, 1)) * 5);
                    v_Soma = v_Soma + (Conv.FInt(strNumContribuinte.Substring(5, 1)) * 4);
                    v_Soma = v_Soma + (Conv.FInt(strNumContribuinte.Substring(6, 1)) * 3);
                    v_Soma = v_Soma + (Conv.FInt(strNumContribuinte.Substring(7, 1)) * 2);
                    // All-zero leading digits give a sum of 0 and are rejected, even though the
                    // arithmetic below would produce check digit 0 for them.
                    if (v_Soma == 0)
                    {
                        return false;
                    }
                    // Takes the largest multiple of 11 not above the sum by truncating the
                    // division. For 156 this is 14 × 11 = 154, which leaves a remainder of 2.
                    int v_Inteiro = (int)((int)(v_Soma / 11d) * 11);
                    int v_Resto = (int)(v_Soma - v_Inteiro);
                    // The check digit is 11 minus the remainder. For 156 that is 9, so 123456789
                    // is valid. Results of 10 and 11, from remainders 1 and 0, fold to 0.
                    int v_Dig = 11 - v_Resto;
                    if (v_Dig > 9)
                    {
                        v_Dig = 0;
                    }

                    if (v_Digito == v_Dig)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch
                {
                    return false;
                }

            }

            ///<Summary>Valida NIF de Espanha</Summary>
            private static bool ValidaNumContribuinte_SP(string strNumContribuinte, ref bool lExecSucesso)
            {
                // NIF: 8 digits + letter; NIE: X/Y/Z (read as 0/1/2) + 7 digits + letter, the letter
                // being "TRWAGMYFPDXBNJZSQVHLCKE"[number mod 23]. CIF: entity letter + 7 digits +
                // control digit or letter (J..I for 0..9), from the digit sums of the 7 digits.
                string v_Num = Conv.FStr(strNumContribuinte);
                bool v_Result = false;
                // The length test runs first and && short-circuits, so Substring(1, 7) is never
                // reached for strings shorter than 9. Inputs of other lengths, or with non-digits
                // in positions 1 to 7, end with v_Result false.
                if (v_Num.Length == 9 && v_Num.Substring(1, 7).All(char.IsDigit))
                {
                    // An NIE prefix X, Y or Z is replaced by its index 0, 1 or 2, so NIE numbers
                    // take the same digit path as NIF numbers. Any other first character is kept
                    // as it is.
                    string v_Inicio = "XYZ".IndexOf(v_Num[0]) >= 0 ? "XYZ".IndexOf(v_Num[0]).ToString() : v_Num.Substring(0, 1);
                    if (char.IsDigit(v_Inicio[0]))
                    {
                        // Builds the 8-digit number from the mapped prefix and the seven middle
                        // digits. The final character must equal the table letter at position
                        // number mod 23.
                        v_Result = v_Num[8] == "TRWAGMYFPDXBNJZSQVHLCKE"[(int)(Conv.FLng(v_Inicio + v_Num.Substring(1, 7)) % 23)];
                    }
                    else if ("ABCDEFGHJKLMNPQRSUVW".IndexOf(v_Num[0]) >= 0)
                    {
                        int v_Soma = 0;
                        for (int i = 1; i <= 7; i++)
                        {
                            // Odd positions 1, 3, 5 and 7 are doubled, and each product is reduced
                            // to the sum of its own digits. For the middle digits 1234567 the
                            // terms are 2, 2, 6, 4, 1, 6 and 5, which total 26.
                            int v_Dig = Conv.FInt(v_Num.Substring(i, 1)) * (i % 2 == 1 ? 2 : 1);
                            v_Soma += v_Dig / 10 + v_Dig % 10;
                        }
                        // The control is the amount needed to reach the next multiple of 10. A
                        // total of 26 gives 4, so the last character must be '4' or the letter
                        // "JABCDEFGHI"[4], which is 'D'.
                        int v_Controlo = (10 - v_Soma % 10) % 10;
                        // Letters P, Q, R, S, N and W take a control letter; A, B, E and H a digit.
                        bool v_Letra = "PQRSNW".IndexOf(v_Num[0]) >= 0, v_Digito = "ABEH".IndexOf(v_Num[0]) >= 0;
                        // Prefix letters that are in neither group accept either the control digit
                        // or the control letter.
                        v_Result = (!v_Letra && v_Num[8] == (char)('0' + v_Controlo)) || (!v_Digito && v_Num[8] == "JABCDEFGHI"[v_Controlo]);
                    }
                }
                // This point is reached on every path that does not throw, so a completed check is
                // reported even when the number is invalid.
                lExecSucesso = true;
                return v_Result;
            }

            /// <summary>
            /// SIRET check for a 14-digit value. The first nine digits must also pass Siren_IsValid
            /// before the full-length Luhn-style sum is tested.
            /// </summary>
            private static bool Siret_IsValid(string pvValue)
            {
                if (!Misc.IsNumeric(pvValue))
                {
                    return false;
                }
                if (Conv.FLng(pvValue).ToString().PadLeft(14, '0').Length != 14)
                {
                    return false;
                }

                // An all-zero value is rejected explicitly because its digit total of 0 would
                // satisfy the modulo-10 test.
                if (pvValue == "00000000000000")
                {
                    return false;
                }
                else
                {
                    if (!Siren_IsValid(pvValue.Substring(0, 9)))
                    {
                        return false;
                    }
                    else
                    {
                        int i, temp;
                        int totalsiren = 0;
                        for (i = 1; i <= pvValue.Length; i++)
                        {
                            temp = Conv.FInt(pvValue.Substring(i - 1, 1));
                            // Unlike the SIREN check, odd positions are doubled here. For 14
                            // digits this doubles every second digit counting back from the last
                            // digit's neighbour, and the same subtract-9 rule applies.
                            if (i % 2 != 0)
                            {
                                temp = temp * 2;
                            }

                            if (temp >= 10)
                            {
                                totalsiren = totalsiren + (temp - 9);
                            }
                            else
                            {
                                totalsiren = totalsiren + temp;
                            }

                        }


                        // The value is valid when the total over all digits is a multiple of 10.
                        return totalsiren % 10 == 0;

                    }
                }

            }


        }
    }
}
