/*
 * Static helpers for three jobs: an XSLT transform from one file to another, XSD validation of a
 * file, and typed reads of a named child element of a node. ValidateXML and
 * settValidationEvtHandler share the static mstrValidationErrors: ValidateXML clears it, the
 * handler appends each warning or error while the reader walks the file, and ValidateXML returns
 * what was gathered. Each Get helper throws ExpectedException for a null node, a blank name, a
 * missing required element, or a default value when NotDefault is set.
 */
using System;
using System.Xml;
using System.Xml.Xsl;
using System.Xml.Schema;
using SOLRITO.Utils.Globalization;


namespace SOLRITO.Utils
	{
	public class XML
		{
		/// <summary>
		/// Shared by every ValidateXML call in the process; its content belongs to one call only
		/// between that call's reset and its return.
		/// </summary>
		private static string mstrValidationErrors;

		public static void TransformXML( string DataFileXML, string TransformFileXSLT, string OutputFileText)
			{
			try
				{
				XslCompiledTransform oTransform = new XslCompiledTransform();
				oTransform.Load(TransformFileXSLT);
				oTransform.Transform(DataFileXML, OutputFileText);
				}
			catch( Exception )
				{
				throw;
				}
			}

		public static string ValidateXML( string DataFile, string SchemaFileXSD )
			{
			XmlReader oReader = null;
			XmlSchema oSchema =null;
			XmlReaderSettings oSettings = new XmlReaderSettings();

			// Passing null as the namespace makes Add take the target namespace from the schema
			// file itself.
			oSchema = oSettings.Schemas.Add(null, SchemaFileXSD);
			oSettings.ValidationType = ValidationType.Schema;
			oSettings.ValidationEventHandler += new ValidationEventHandler(settValidationEvtHandler);

			// Create the XmlReader object.
			oReader = XmlReader.Create(DataFile, oSettings);
			// Parse the file.   
			mstrValidationErrors = string.Empty;
			// Reading to the end is what drives validation. Well-formedness errors throw
			// XmlException instead of being collected, and the reader is closed either way.
			try
				{
				while (oReader.Read()) ;
				}
			finally
				{
				oReader.Close();
				}

			// Empty when no warning or error occurred; messages are joined with no separator, e.g.
			// "WARNING: aERROR: b".
			return mstrValidationErrors;
			}

		// Display any validation errors.
		public static void settValidationEvtHandler(object sender, ValidationEventArgs e)
			{
			if (e.Severity == XmlSeverityType.Warning)
				mstrValidationErrors += "WARNING: " + e.Message;
			else
			if (e.Severity == XmlSeverityType.Error)
				mstrValidationErrors += "ERROR: " + e.Message;
			}

		public static string GetXmlItemAsString(XmlNode obj, string Name, bool Required, bool NotDefault, int MaxLen)
			{
			if (obj == null)
				throw new ExpectedException("Node XML was not supplied.");
			Name = Name.FStr();
			if (Name.Length == 0)
				throw new ExpectedException("Node XML Element Name was not supplied.");

			// The indexer returns the first child element with this name, so later elements of the
			// same name are ignored.
			XmlElement oNode = obj[Name];
			if (oNode == null)
				{
				if (Required)
					throw new ExpectedException("Field is missing: [" + Name + "].");
				return string.Empty;
				}
			string strAux = oNode.InnerText.FStr();
			if (strAux == Conv.DEFVALUE_STRING())
				{
				if (NotDefault)
					throw new ExpectedException("Field value is empty: [" + Name + "].");
				}
			// Length is checked for optional fields too: with MaxLen 5, the text "abcdef" throws
			// with Len[Name]=[6]>[5].
			if (strAux.Length > MaxLen)
				throw new ExpectedException(string.Format("Field text is too long: Len[{0}]=[{1}]>[{2}].", Name, strAux.Length, MaxLen));
			return strAux;
			}

		public static double GetXmlItemAsDouble(XmlNode obj, string Name, bool Required, bool NotDefault, string  DecimalSepXML=".", string DecimalSepThread=",", string ThousandSepXML=",")
			{
			if (obj == null)
				throw new ExpectedException("Node XML was not supplied.");
			Name = Name.FStr();
			if (Name.Length == 0)
				throw new ExpectedException("Node XML Element Name was not supplied.");

			XmlElement oNode = obj[Name];
			if (oNode == null)
				{
				if (Required)
					throw new ExpectedException("Field is missing: [" + Name + "].");
				return 0;
				}
			ThousandSepXML = ThousandSepXML.FStr();
			string strAux = oNode.InnerText.FStr();
			// Thousand separators are removed before the decimal swap because with the defaults
			// both are ",": "1,234.5" becomes "1234.5" and then "1234,5". Swapping first would
			// give "1,234,5", and the removal would then drop the decimal point.
			if (ThousandSepXML.Length > 0)
				strAux = Strs.Replace(strAux, ThousandSepXML, "");

			DecimalSepXML = DecimalSepXML.FStr();
			DecimalSepThread = DecimalSepThread.FStr();
			if (DecimalSepXML!=DecimalSepThread)
				strAux = Strs.Replace(strAux, DecimalSepXML, DecimalSepThread);

			double dblAux = strAux.FDbl();
			if (dblAux == Conv.DEFVALUE_DOUBLE())
				{
				if (NotDefault)
					throw new ExpectedException("Field value is zero: [" + Name + "].");
				}
			return dblAux;
			}

		public static DateTime GetXmlItemAsDate(XmlNode obj, string Name, bool Required, bool NotDefault)
			{
			if (obj == null)
				throw new ExpectedException("Node XML was not supplied.");
			Name =  Name.FStr();
			if (Name.Length == 0)
				throw new ExpectedException("Node XML Element Name was not supplied.");

			XmlElement oNode = obj[Name];
			if (oNode == null)
				{
				if (Required)
					throw new ExpectedException("Field is missing: [" + Name + "].");
				// A missing optional element returns the same value the NotDefault check below
				// compares against.
				return Conv.DEFVALUE_DATE();
				}
			DateTime dtAux = oNode.InnerText.FDate() ;
			if (dtAux == Conv.DEFVALUE_DATE())
				{
				if (NotDefault)
					throw new ExpectedException("Field value date is not valid: [" + Name + "].");
				}
			return dtAux;
			}

		public static long GetXmlItemAsLong(XmlNode obj, string Name, bool Required, bool NotDefault, string ThousandSepXML = ",")
			{
			if (obj == null)
				throw new ExpectedException("Node XML was not supplied.");
			Name = Name.FStr();
			if (Name.Length == 0)
				throw new ExpectedException("Node XML Element Name was not supplied.");

			XmlElement oNode = obj[Name];
			if (oNode == null)
				{
				if (Required)
					throw new ExpectedException("Field is missing: [" + Name + "].");
				return 0;
				}
			ThousandSepXML = ThousandSepXML.FStr();
			string strAux = oNode.InnerText.FStr();
			// Only thousand separators are removed here; there is no decimal handling before FLng.
			if (ThousandSepXML.Length > 0)
				strAux = Strs.Replace(strAux, ThousandSepXML, "");

			long lngAux = strAux.FLng();
			if (lngAux == Conv.DEFVALUE_LONG())
				{
				if (NotDefault)
					throw new ExpectedException("Field value is zero: [" + Name + "].");
				}
			return lngAux;
			}
		}
	}
