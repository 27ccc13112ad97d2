/*
 * Prints Primavera ERP reports through the engine's Mapas object, and maps a numeric export-format
 * code to a CRPEExportFormat enum value that is loaded by reflection. PrintReportNTries calls
 * PrintReportSingleTry up to three times. A single try returns an empty string on success and the
 * exception text on failure. If every try fails, the last error text is thrown. The print methods
 * use the engine held by the instance, while the static conversion method takes the engine as an
 * argument.
 */
using System;

namespace SOLRITO.Utils.PRI
{
    public partial class Plat
    {
        public partial class PltReportsEmail
        {
            /// <summary>
            /// Set only by the constructor; PrintReportSingleTry reaches the Mapas object through
            /// it.
            /// </summary>
            PRImotor EngineERP;

            public PltReportsEmail(PRImotor Engine)
            {
                EngineERP = Engine;
            }

            /// <summary>
            /// Maps codes 0 to 8 onto member names of CRPEExportFormat, which is found in the
            /// assembly named "StdPlatBS" plus ERP_VERSION under PathPrimaveraApl. For example,
            /// code 8 gives efPdf. The result is typed object because the enum type only exists at
            /// runtime.
            /// </summary>
            public static object Convert_ENUMCRPEExportFormat(PRImotor EngineERP, short intExportFormat)
            {
                object functionReturnValue = null;
	
                if (intExportFormat == 0)
                {
                    functionReturnValue = Reflection.CreateEnumInstance("StdPlatBS" + EngineERP.ERP_VERSION, EngineERP.PathPrimaveraApl, "CRPEExportFormat", "efCrystalRep", false);
                }
                else if (intExportFormat == 1)
                {
                    functionReturnValue = Reflection.CreateEnumInstance("StdPlatBS" + EngineERP.ERP_VERSION, EngineERP.PathPrimaveraApl, "CRPEExportFormat", "efTexto", false);
                }
                else if (intExportFormat == 2)
                {
                    functionReturnValue = Reflection.CreateEnumInstance("StdPlatBS" + EngineERP.ERP_VERSION, EngineERP.PathPrimaveraApl, "CRPEExportFormat", "efWord", false);
                }
                else if (intExportFormat == 3)
                {
                    functionReturnValue = Reflection.CreateEnumInstance("StdPlatBS" + EngineERP.ERP_VERSION, EngineERP.PathPrimaveraApl, "CRPEExportFormat", "efExcel5", false);
                }
                else if (intExportFormat == 4)
                {
                    functionReturnValue = Reflection.CreateEnumInstance("StdPlatBS" + EngineERP.ERP_VERSION, EngineERP.PathPrimaveraApl, "CRPEExportFormat", "efHTML_32Std", false);
                }
                else if (intExportFormat == 5)
                {
                    functionReturnValue = Reflection.CreateEnumInstance("StdPlatBS" + EngineERP.ERP_VERSION, EngineERP.PathPrimaveraApl, "CRPEExportFormat", "efRichText", false);
                }
                else if (intExportFormat == 6)
                {
                    functionReturnValue = Reflection.CreateEnumInstance("StdPlatBS" + EngineERP.ERP_VERSION, EngineERP.PathPrimaveraApl, "CRPEExportFormat", "efHTML_40Std", false);
                }
                else if (intExportFormat == 7)
                {
                    functionReturnValue = Reflection.CreateEnumInstance("StdPlatBS" + EngineERP.ERP_VERSION, EngineERP.PathPrimaveraApl, "CRPEExportFormat", "efXml", false);
                }
                else if (intExportFormat == 8)
                {
                    functionReturnValue = Reflection.CreateEnumInstance("StdPlatBS" + EngineERP.ERP_VERSION, EngineERP.PathPrimaveraApl, "CRPEExportFormat", "efPdf", false);
                }
                else
                {
                    // Any code outside 0 to 8, negative values included, throws ExpectedException
                    // naming the enum and the rejected code.
                    throw new ExpectedException(string.Format(UserMsg.RES_CHK_INVALID_CODE_WITHIN, "CRPEExportFormat", intExportFormat));
                }
                return functionReturnValue;
            }

            public void PrintReportNTries(string strAppCode, string strReportName,
                           string strReportTitle, string strDestination, short intNCopies,
                           string strSelFormula, bool blnModal = false, bool blnPrintToFile = false,
                           string strFilename = "", BaseFields ReportParams = null, BaseFields ReportFormulas = null,
                           string strSQL = "", string strPrinterName = "", string strTableID = "")
            {
                // Starting at 1 with the condition i <= 3 allows at most three attempts.
                Int32 i = 1;
                string Retorno = "";
                while (i <= 3)
                {
                    Retorno = PrintReportSingleTry(strAppCode, strReportName,
                                strReportTitle, strDestination, intNCopies,
                                strSelFormula, blnModal, blnPrintToFile,
                                strFilename, ReportParams, ReportFormulas,
                                strSQL, strPrinterName, strTableID);

                    // An empty result means the report printed, so retrying stops. After three
                    // failures the loop runs with i = 1, 2 and 3 and exits with i = 4.
                    if (Retorno.Length == 0) break;
                    i++;
                }
                // Only the last attempt's error text reaches the caller, because each failure
                // overwrites the one before.
                if (Retorno.Length > 0) throw (new Exception("PrintReportNTries: " + Retorno));
            }

            /// <summary>
            /// Failures come back as text instead of exceptions so that PrintReportNTries can
            /// decide whether to retry.
            /// </summary>
            private string PrintReportSingleTry(string strAppCode, string strReportName,
                                        string strReportTitle, string strDestination, short intNCopies,
                                        string strSelFormula, bool blnModal = false, bool blnPrintToFile = false,
                                        string strFilename = "", BaseFields ReportParams = null, BaseFields ReportFormulas = null,
                                        string strSQL = "", string strPrinter = "", string strTableID = "")
            {
                string functionReturnValue = "";

                try
                {
                    // Calls on this dynamic object are resolved at runtime, so a wrong member name
                    // or argument list fails only when it executes. That failure is then caught
                    // below and returned as text.
                    dynamic Report = EngineERP.BSO.DSO.Plat.Mapas;
	
                    // Initialization with the application code comes before any printer, parameter
                    // or formula is set on the report.
                    Report.Inicializar(strAppCode);
	
                    // With an empty printer name, no printer is set on the report. Otherwise the
                    // driver and port are looked up from the name before the printer is assigned.
                    if (strPrinter.Length > 0)
                    {
                        string strDriver = "";
                        string strPort = "";

                        Env.GetPrinterDriverPort(strPrinter, ref strDriver, ref strPort);
                        Report.SetPrinter(strPrinter, strDriver, strPort);
                    }
	
                    // A null collection is skipped, and each field is passed on by its name and
                    // its raw value.
                    if (ReportParams != null)
                    {
                        foreach (BaseField Param in ReportParams)
                        {
                            string strParameter = Param.Name;
                            object ParameterValue = Param.Value;
                            Report.AddParametro(strParameter, ParameterValue);
                        }
                    }
	
                    if (ReportFormulas != null)
                    {
                        foreach (BaseField Formula in ReportFormulas)
                        {
                            string strFormula = Formula.Name;
                            // Unlike parameters, formula values are passed as strings converted by
                            // Conv.FStr.
                            string strFormulaValue = Conv.FStr(Formula.Value);
                            Report.AddFormula(strFormula, strFormulaValue);
                        }
                    }
	
                    // Printing to a file overrides the caller's destination and modal flag, and
                    // hands the file name to the report through SetFileProp with property 8.
                    if (blnPrintToFile)
                    {
                        strDestination = "P";
                        blnModal = false;
                        Report.Destino = 0;
                        Report.SetFileProp(8, strFilename);
                    }
	
                    // The report's query is replaced only when a non-empty SQL string is given.
                    if (strSQL.Length > 0)
                    {
                        Report.QuerySQL = strSQL;
                    }
	
                    Report.ImprimeListagem(strReportName, strReportTitle, strDestination, intNCopies, "N", strSelFormula, null, null, null, null, blnModal, null, null, strTableID);
	
                    return "";
                }
                catch (Exception e)
                {
                    // ToString includes the exception type, message and stack trace, and a
                    // non-empty result marks the attempt as failed.
                    functionReturnValue = e.ToString();
                }
                return functionReturnValue;
            }
        }
    }
}
