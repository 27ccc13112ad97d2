/*
 * Exception that carries an application error code. ToString prints the code, the description and,
 * when there is an inner exception, the chain flattened by Exceptions.ExtractError.
 */
using System;
using System.Text;

namespace SOLRITO.Utils.ErrorHandling
{
	public class SolritoException : Exception
	{

		public SolritoException(string strErrorCode, string strMessage, Exception pException = null) :
			base(strMessage, pException)
		{
			ErrorCode = strErrorCode;
		}

		public string ErrorCode { get; set; }

		public override string ToString()
		{
			StringBuilder strB = new StringBuilder();
			strB.AppendLine("Code: " + ErrorCode);
			strB.AppendLine("Description: " + this.Message);
			if (this.InnerException != null)
			{
				strB.AppendLine("Detail: " + Exceptions.ExtractError(this));
			}
			return strB.ToString();
		}
	}
}
