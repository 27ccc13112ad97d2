/*
 * Helpers that turn exceptions into readable message strings or wrap them with added context.
 * BuildNewException folds an ExpectedException into a new ExpectedException with a joined message,
 * and wraps any other exception as the inner of a plain Exception. ExtractError flattens an
 * inner-exception chain into one line. It hands a WebException to ExtractErrorWeb, which reads the
 * remote response body for HTTP and FTP replies.
 */
using System;
using System.IO;
using System.Net;

namespace SOLRITO.Utils.ErrorHandling
{
	public static class Exceptions
	{

		public static Exception BuildNewException(string strMsg, Exception ex)
		{
			// With nothing to wrap, the caller's message alone becomes an ExpectedException.
			if (ex == null)
			{
				return new ExpectedException(strMsg);
			}
			strMsg = Conv.FStr(strMsg);
			// An ExpectedException is not nested: its message is appended straight after strMsg
			// with no separator, so "Save failed: " and "Disk full" give "Save failed: Disk full".
			if (ex is ExpectedException)
			{
				return new ExpectedException(strMsg + ex.Message);
			}

			return new Exception(strMsg, ex);
		}

		/// <summary>
		/// This method returns the string assigned to Message at innermost exception.
		/// </summary>
		public static string GetExceptionInnerMostMessage(Exception ex)
		{
			if (ex == null) { return ""; }
			if (ex.InnerException != null)
			{
				// Recurses down the chain, so for outer "A" with inner "B" with inner "C" the
				// result is "C".
				return GetExceptionInnerMostMessage(ex.InnerException);
			}
			return ex.Message;
		}


		public static string ExtractErrorWeb(WebException pException)
		{
			if (pException == null)
			{
				return "";
			}

			string strError = pException.Message;

			// No response object means the request never got a reply to read, so only the local
			// message is available.
			if (pException.Response == null)
			{
				return "Unexpected communication error. No response obtained. " + pException.Message;
			}

			// For HTTP, the response body replaces the local message entirely; the using blocks
			// dispose the response stream after reading.
			if (pException.Response is HttpWebResponse)
			{
				using (Stream responseStream = (pException.Response as HttpWebResponse).GetResponseStream())
				{
					using (StreamReader sr = new StreamReader(responseStream))
					{
						string rsStr = sr.ReadToEnd();
						strError = "Unexpected exception on remote server: [" + rsStr + "]";
					}
				}
			}
			else if (pException.Response is FtpWebResponse)
			{
				FtpWebResponse ftpResponse = pException.Response as FtpWebResponse;

				using (Stream responseStream = ftpResponse.GetResponseStream())
				{
					using (StreamReader sr = new StreamReader(responseStream))
					{
						string rsStr = sr.ReadToEnd();
						// An FTP body is reported together with the status description; an empty
						// body leaves the description alone.
						if (string.IsNullOrEmpty(rsStr) == false)
						{
							strError = "Unexpected exception on remote server: [" + rsStr + "]-[" + ftpResponse.StatusDescription + "]";
						}
						else
						{
							strError = "Unexpected exception on remote server: [" + ftpResponse.StatusDescription + "]";
						}
					}
				}
			}
			return strError;
		}

		public static string ExtractError(Exception pException, bool blnEncapsulateDetail = true)
		{
			if (pException == null)
			{
				return "";
			}

			string strError = pException.Message;
			string StrDetail = string.Empty;

			if (pException is WebException)
			{
				// Web errors return early, so blnEncapsulateDetail has no effect on them.
				return ExtractErrorWeb(pException as WebException);
			}
			else
			{
				// Obtains the message from to max level exception
				if (string.IsNullOrEmpty(strError))
				{
					// An empty top message falls back one level only; that inner message is used
					// even if it is also empty.
					pException = pException.InnerException;
					if (pException != null)
					{
						strError = pException.Message;
						pException = pException.InnerException;
					}
				}
				else
				{
					pException = pException.InnerException;
				}

				// Build the Detail string with all intermediate inner exceptions
				while (pException != null)
				{
					// Remaining inner messages are joined with "/ ", so outer "A" with inner "B"
					// and innermost "C" gives the detail "B/ C".
					StrDetail += (string.IsNullOrEmpty(StrDetail) ? pException.Message : ("/ " + pException.Message));
					pException = pException.InnerException;
				}

				// Encapsulate the detail string, if indicated
				if (!string.IsNullOrEmpty(StrDetail))
				{
					// In the example above, encapsulated output is "A (B/ C)", and otherwise "A /
					// B/ C".
					if (blnEncapsulateDetail)
					{
						strError = strError + " (" + StrDetail.Trim() + ")";
					}
					else
					{
						strError = strError + " / " + StrDetail.Trim();
					}
				}

			}
			return strError;
		}

	}
}
