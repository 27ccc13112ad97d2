/*
 * Sends an email through the ERP platform's mail object by reading mail settings from platform
 * preferences, initialising the object, attaching listed files that exist on disk, then sending
 * with the MAPI profile value.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SOLRITO.Utils.ErrorHandling;

namespace SOLRITO.Utils.PRI
{
	public partial class Plat
	{
		#region Email
		public partial class PltReportsEmail
		{
			public void SendEmailViaERP(String strTo, String strSubject, String strBody, String strCC, 
				String strBCC, ref List<String> colAttachFiles)
		        {
			    strCC = Conv.FStr(strCC); 
				strBCC = Conv.FStr(strBCC);
		            try
		            {
		                string strServ = Conv.FStr(EngineERP.BSO.DSO.Plat.PrefUtilStd.EmailEndereco);
		                string strUserPass = Conv.FStr(EngineERP.BSO.DSO.Plat.PrefUtilStd.EmailServSMTP);
		                string strMAPIProfile = Conv.FStr(EngineERP.BSO.DSO.Plat.PrefUtilStd.EmailMAPIProfile);

		                dynamic objMail = EngineERP.BSO.DSO.Plat.Mail;
		                // Inicializa runs before settings and attachments are set, so they apply
		                // to this message.
		                objMail.Inicializa();
		                objMail.SMTPServer = strUserPass;
		                objMail.EnderecoLocal = strServ;
		                objMail.Perfil = strMAPIProfile;
		                if (colAttachFiles != null)
		                {
		                    // Empty paths and paths with no file on disk are skipped silently, so
		                    // a missing attachment does not stop the send.
		                    for (int i = 0; i <= colAttachFiles.Count - 1; i++)
		                    {
		                        string strFile = colAttachFiles[i].ToString();
		                        if (strFile.Length > 0 && File.Exists(strFile) == true)
		                        {
		                            objMail.AnexaFicheiro(strFile);
		                        }
		                    }
		                }
		                // The profile value goes both to Perfil and as the first send argument.
		                objMail.EnviaMail(strMAPIProfile, strTo, strCC, strBCC, strSubject, strBody);
		            }
		            catch (Exception ex)
		            { throw ex; }
		        }
			#endregion
		}
	}
}
