/*
 * Parses IEC 61131-3 data type declarations out of text, using regular expressions built from the
 * IecPattern templates, and reports each step to a content handler through paired start/end
 * callbacks. ParseDataTypeDeclSect matches a whole section and hands each captured declaration to
 * ParseDataTypeDecl. ParseDataTypeDecl splits off the name and passes the rest to
 * ParseDataTypeSpecInit, which tries the simple, string, subrange, array, enum and struct forms in
 * turn. Struct members go back through ParseDataTypeDecl, so handler callbacks nest. A handler
 * callback returning false makes the parser throw with the handler's ErrorString.
 * ParseArrayInitialization and ParseStructInitialization separately turn initializer text into a
 * value list or a member-to-value map.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Text.RegularExpressions;
using qualelia.qualeliaLogic.IEC.DataTypes;

namespace qualelia.qualeliaLogic.IEC.Parser
{
	/// <summary tag="adm">
	/// Dient zur Analyse von Datetypen nach IEC-61131-3
	/// </summary>
	public class IecDataTypeParser
	{
		#region Constants

		/// <summary>
		/// The brackets turn each key into a "&lt;Key&gt;" token that String.Format inserts into a
		/// pattern. The same key then reads the capture back from match.Groups, so the two must
		/// stay in step.
		/// </summary>
		private const String	sGroupNameStart				= "<";
		private const String	sGroupNameEnd				= ">";

		/// <summary>
		/// Each key appears twice, once in the text formatted into a pattern and once as the lookup
		/// into match.Groups, so renaming one without the other makes the group read back empty.
		/// </summary>
		private const String	sKeyDataTypeDecls			= "DataTypeDecls";
		private const String	sKeyDataTypeName			= "DataTypeName";
		private const String	sKeyDataTypeSpecInit		= "DataTypeSpecInit";

		private const String	sKeyArrayInitElems			= "ArrayInitElems";
		private const String	sKeyStructElemInit			= "StructElemInit";

		private const String	sKeyMemberName				= "MemberName";

		private const String	sKeyBaseTypeName			= "BaseTypeName";
		private const String	sKeyDefaultValue			= "DefaultValue";
		private const String	sKeyDefaultCount			= "DefaultCount";
		private const String	sKeySize					= "Size";
		private const String	sKeyRangeBegin				= "RangeBegin";
		private const String	sKeyRangeEnd				= "RangeEnd";
		private const String	sKeyEnumValue				= "EnumValue";
		private const String	sKeyStructMember			= "StructMember";

		#endregion

		#region Variables

		// content handler
		private IIecDataTypeContentHandler		idchContentHandler;

		#endregion

		#region Construction

		/// <summary tag="adm">
		/// Konstruktor der Standardklasse
		/// </summary>
		public IecDataTypeParser()
		{
			// The default handler accepts every callback, so with this constructor no handler
			// result can stop a parse and only the returned values carry the outcome.
			idchContentHandler = new DfltDataTypeContentHandler();
		}

		/// <summary tag="adm">
		/// Konstruktor einer Klasse mit ContentHandler
		/// </summary>
		public IecDataTypeParser(IIecDataTypeContentHandler	idchContentHandler)
		{
			// The handler may be null; ParseDataTypeDeclSect and the no-match branch of
			// ParseDataTypeDecl skip their callbacks in that case.
			this.idchContentHandler = idchContentHandler;
		}

		#endregion

		#region Properties

		/// <summary tag="adm">
		/// Interface, für Zugriff auf den aktuellen ContentHandler
		/// </summary>
		public IIecDataTypeContentHandler ContentHandler
		{
			get
			{
				return idchContentHandler;
			}
			set
			{
				// Every callback reads this field at the moment it runs, so a handler set during a
				// parse receives the remaining callbacks.
				idchContentHandler = value;
			}
		}

		#endregion

		#region Decl Methods

		public void ParseDataTypeDeclSect(
			String			sText)
		{
			String	sPattern	= String.Format(
				IecPattern.DataTypeDeclSect,
				FormatGroupName(sKeyDataTypeDecls));

			// Unlike the spec parsers, this match need not span the whole text, and a text with no
			// section returns without any callback. ExplicitCapture keeps unnamed parentheses in
			// the patterns out of Groups.
			Match	match		= Regex.Match(
				sText, sPattern,
				RegexOptions.IgnoreCase
				| RegexOptions.ExplicitCapture);

			if (!match.Success)
				return;

			// A null handler is skipped here, and parsing still goes on through each declaration.
			if (idchContentHandler != null)
				if(!idchContentHandler.StartDataTypeDeclSect())
				{
					throw(new Exception("Error on begin of data type declaration section: " + idchContentHandler.ErrorString));
				}

			// Each repetition of the group leaves one capture in text order, so declarations are
			// reported in the order written. The returned types are dropped here and reach the
			// caller only through EndDataTypeDecl.
			foreach (Capture capDataTypeDecl in match.Groups[sKeyDataTypeDecls].Captures)
			{
				ParseDataTypeDecl(capDataTypeDecl.Value);
			}

			if (idchContentHandler != null)
				if(!idchContentHandler.EndDataTypeDeclSect())
				{
					throw(new Exception("Error on end of data type declaration section: " + idchContentHandler.ErrorString));
				}
		}

		/// <summary tag="adm">
		/// Zerlegt den übergebenen String nach enthaltenen Datentypen
		/// </summary>
		public IecDataType ParseDataTypeDecl(
			String			sText)
		{
			String	sPattern	= String.Format(
				IecPattern.DataTypeDecl,
				FormatGroupName(sKeyDataTypeName),
				FormatGroupName(sKeyDataTypeSpecInit));

			Match	match		= Regex.Match(
				sText, sPattern,
				RegexOptions.IgnoreCase
				| RegexOptions.ExplicitCapture);

			// A text that is not a declaration still yields a Start/End pair with null, so a
			// handler that pairs calls stays balanced, and the method returns null.
			if (!match.Success)
			{
				if (idchContentHandler != null)
				{
					if(!idchContentHandler.StartDataTypeDecl(null))
					{
						throw(new Exception("Error on begin of data type declaration: " + idchContentHandler.ErrorString));
					}

					if(!idchContentHandler.EndDataTypeDecl(null))
					{
						throw(new Exception("Error on end of data type declaration: " + idchContentHandler.ErrorString));
					}
				}
				return null;
			}

			
			String			sName			= match.Groups[sKeyDataTypeName].Value;
			// Start is reported before the spec is parsed, so for a struct every member's
			// Start/End pair falls between this Start and the End below. That End receives the
			// finished type with its Name already set.
			if (!idchContentHandler.StartDataTypeDecl(sName))
			{
				throw(new Exception("Error on begin of data type declaration: " + idchContentHandler.ErrorString));
			}

			IecDataType			idtDataType		= ParseDataTypeSpecInit(match.Groups[sKeyDataTypeSpecInit].Value);

			// A type of no known form still gets its End, with a null type, and null is returned.
			if (idtDataType != null)
				idtDataType.Name	= sName;

			if(!idchContentHandler.EndDataTypeDecl(idtDataType))
			{
				throw(new Exception("Error on end of data type declaration: " + idchContentHandler.ErrorString));
			}

			return idtDataType;
		}

		private IecDataType ParseDataTypeSpecInit(
			String			sText)
		{
			// The forms are tried in a fixed order and the first whole-text match wins. A text
			// that fits none of them returns null, which the caller passes on to EndDataTypeDecl.
			IecDataType			idt;
			
			idt = ParseSimpleTypeSpecInit(sText);

			if (idt != null)
				return idt;

			idt = ParseStringTypeSpecInit(sText);

			if (idt != null)
				return idt;

			idt = ParseSubrangeTypeSpecInit(sText);

			if (idt != null)
				return idt;

			idt = ParseArrayTypeSpecInit(sText);

			if (idt != null)
				return idt;

			idt = ParseEnumTypeSpecInit(sText);

			if (idt != null)
				return idt;

			idt = ParseStructTypeSpec(sText);

			if (idt != null)
				return idt;

			return idt;
		}

		private IecSimpleType ParseSimpleTypeSpecInit(
			String			sText)
		{
			String					sPattern	= String.Format(
				IecPattern.SimpleTypeSpecInit,
				FormatGroupName(sKeyBaseTypeName),
				FormatGroupName(sKeyDefaultValue));

			Match					match		= Regex.Match(
				sText, sPattern,
				RegexOptions.IgnoreCase
				| RegexOptions.ExplicitCapture);

			// Requiring the match to span the whole text rejects partial matches, so a text of
			// another form that begins like this one falls through to the next parser instead of
			// being taken here.
			if (!match.Success || match.Value != sText)
				return null;

			IecSimpleType			idt			= new IecSimpleType();
			String					sBaseType	= match.Groups[sKeyBaseTypeName].Value;

			if (sBaseType == null || sBaseType == String.Empty)
			{
				throw(new Exception("Base type name cannot be null or emty"));
			}

			// A base type name that the pattern accepts but IecDataType.Parse turns into null
			// throws here, so the whole parse stops instead of trying the next form.
			idt.BaseType = IecDataType.Parse(sBaseType);

			if (idt.BaseType == null)
			{
				throw(new Exception("Base type cannot be empty"));
			}

			String					sDefault	= match.Groups[sKeyDefaultValue].Value;

			if (sDefault == String.Empty)
				sDefault = null;

			// The default is accepted only if the text CheckDefault returns equals the given text
			// once all spaces are removed from both. For example, "1, 2" passes against a returned
			// "1,2", but any other change to the value throws.
			if (!(sDefault == null || idt.CheckDefault(sDefault).Replace(" ", null) == sDefault.Replace(" ", null)))
			{
				throw(new Exception("Incompatible default value"));
			}

			idt.Default = sDefault;

			return idt;
		}

		private IecStringType ParseStringTypeSpecInit(
			String			sText)
		{
			String					sPattern	= String.Format(
				IecPattern.StringTypeSpecInit,
				FormatGroupName(sKeyBaseTypeName),
				FormatGroupName(sKeySize),
				FormatGroupName(sKeyDefaultValue));
			
			Match					match		= Regex.Match(
				sText, sPattern,
				RegexOptions.IgnoreCase
				| RegexOptions.ExplicitCapture);

			if (!match.Success || match.Value != sText)
				return null;

			IecStringType			idt			= new IecStringType();
			String					sBaseType	= match.Groups[sKeyBaseTypeName].Value;

			if (sBaseType == null || sBaseType == String.Empty)
			{
				throw(new Exception("Base type name cannot be null or emty"));
			}

			idt.BaseType		= IecDataType.Parse(sBaseType);

			if (idt.BaseType == null)
			{
				throw(new Exception("Base type cannot be empty"));
			}

			// The size is parsed as a 64-bit value, cast to int, then checked against the range 1
			// to SizeStrMax inclusive, so a size of 0 throws.
			idt.Size			= (int) IecConvert.ToInt64(match.Groups[sKeySize].Value);

			if (idt.Size < 1 || idt.Size > IecKeyword.SizeStrMax)
			{
				throw(new Exception("Size cannot be smaller than 1 or greater than " + IecKeyword.SizeStrMax));
			}

			String					sDefault	= match.Groups[sKeyDefaultValue].Value;

			if (sDefault == String.Empty)
				sDefault = null;

			// Here the comparison is exact, spaces included, so a default passes only if
			// CheckDefault returns it unchanged.
			if (!(sDefault == null || idt.CheckDefault(sDefault) == sDefault))
			{
				throw(new Exception("Incompatible default value"));
			}

			idt.Default		= sDefault;

			return idt;
		}

		private IecSubrangeType ParseSubrangeTypeSpecInit(
			String			sText)
		{
			String					sPattern	= String.Format(
				IecPattern.SubrangeTypeSpecInit,
				FormatGroupName(sKeyRangeBegin),
				FormatGroupName(sKeyRangeEnd),
				FormatGroupName(sKeyBaseTypeName),
				FormatGroupName(sKeyDefaultValue));
				
			Match					match		= Regex.Match(
				sText, sPattern,
				RegexOptions.IgnoreCase
				| RegexOptions.ExplicitCapture);

			if (!match.Success || match.Value != sText)
				return null;

			IecSubrangeType			idt			= new IecSubrangeType();
			String					sBaseType	= match.Groups[sKeyBaseTypeName].Value;

			if (sBaseType == null || sBaseType == String.Empty)
			{
				throw(new Exception("Base type name cannot be null or emty"));
			}

			idt.BaseType		= IecDataType.Parse(sBaseType);

			if (idt.BaseType == null)
			{
				throw(new Exception("Base type cannot be empty"));
			}

			// The bounds are stored as text and converted to long only for the checks. The checks
			// compare against the base type's own Minimum and Maximum, converted the same way.
			// With a base range of 0..255, bounds 10..300 fail the maximum check, and bounds
			// 20..10 pass both base checks but fail the order check.
			idt.Minimum			= match.Groups[sKeyRangeBegin].Value;

			long					lMinimum	= IecConvert.ToInt64(idt.Minimum);
			
			if (lMinimum < IecConvert.ToInt64(idt.BaseType.Minimum))
			{
				throw(new Exception("Minimum cannot be smaller than base minimum"));
			}

			idt.Maximum			= match.Groups[sKeyRangeEnd].Value;

			long					lMaximum	= IecConvert.ToInt64(idt.Maximum);

			if (lMaximum > IecConvert.ToInt64(idt.BaseType.Maximum))
			{
				throw(new Exception("Maximum cannot be greater than base maximum"));
			}

			if (lMinimum > lMaximum)
			{
				throw(new Exception("Minimum cannot be greater than maximum"));
			}

			String					sDefault	= match.Groups[sKeyDefaultValue].Value;

			if (sDefault == String.Empty)
				sDefault = null;

			if (!(sDefault == null || idt.CheckDefault(sDefault) == sDefault))
			{
				throw(new Exception("Incompatible default value"));
			}

			idt.Default			= sDefault;

			return idt;
		}

		private IecArrayType ParseArrayTypeSpecInit(
			String			sText)
		{
			String					sPattern	= String.Format(
				IecPattern.ArrayTypeSpecInit,
				FormatGroupName(sKeyRangeBegin),
				FormatGroupName(sKeyRangeEnd),
				FormatGroupName(sKeyBaseTypeName),
				FormatGroupName(sKeyDefaultValue));
				
			Match					match		= Regex.Match(
				sText, sPattern,
				RegexOptions.IgnoreCase
				| RegexOptions.ExplicitCapture);

			if (!match.Success || match.Value != sText)
				return null;

			IecArrayType			idt			= new IecArrayType();
			String					sBaseType	= match.Groups[sKeyBaseTypeName].Value;

			if (sBaseType == null || sBaseType == String.Empty)
			{
				throw(new Exception("Base type name cannot be null or empty"));
			}

			idt.BaseType		= IecDataType.Parse(sBaseType);

			if (idt.BaseType == null)
			{
				throw(new Exception("Base type cannot be empty"));
			}

			// Begin and end captures are paired by position, one pair per dimension. Bounds 1..3
			// and 0..4 therefore become two Range entries in that order.
			CaptureCollection caMinimum = match.Groups[sKeyRangeBegin].Captures;
			CaptureCollection caMaximum = match.Groups[sKeyRangeEnd].Captures;

			for (int i = 0; i < caMinimum.Count; i++)
			{
				idt.Dimensions.Add(new Range((int) IecConvert.ToInt64(caMinimum[i].Value), (int) IecConvert.ToInt64(caMaximum[i].Value)));
			}

			String sDefault = match.Groups[sKeyDefaultValue].Value;

			if (sDefault == String.Empty)
				sDefault = null;

			if (!(sDefault == null || idt.CheckDefault(sDefault).Replace(" ", null) == sDefault.Replace(" ", null)))
			{
				throw(new Exception("Incompatible default value"));
			}

			idt.Default = sDefault;

			return idt;
		}

		private IecEnumType ParseEnumTypeSpecInit(
			String			sText)
		{
			String					sPattern	= String.Format(
				IecPattern.EnumTypeSpecInit,
				FormatGroupName(sKeyEnumValue),
				FormatGroupName(sKeyDefaultValue));
				
			Match					match		= Regex.Match(
				sText, sPattern,
				RegexOptions.IgnoreCase
				| RegexOptions.ExplicitCapture);

			if (!match.Success || match.Value != sText)
				return null;

			IecEnumType				idt			= new IecEnumType();
			
			// Enum elements are added in capture order, and repeated names are added again.
			foreach(Capture capEnumValue in match.Groups[sKeyEnumValue].Captures)
				idt.Elements.Add(capEnumValue.Value);

			{
				String					sDefault	= match.Groups[sKeyDefaultValue].Value;

				if (sDefault == String.Empty)
					sDefault = null;

				if (!(sDefault == null || idt.CheckDefault(sDefault) == sDefault))
				{
					throw(new Exception("Incompatible default value"));
				}

				idt.Default			= sDefault;

				return idt;
			}
		}

		private IecStructType ParseStructTypeSpec(
			String			sText)
		{
			String					sPattern	= String.Format(
				IecPattern.StructSpec,
				FormatGroupName(sKeyStructMember));
			
			Match					match		= Regex.Match(
				sText, sPattern,
				RegexOptions.IgnoreCase
				| RegexOptions.ExplicitCapture);

			if (!match.Success || match.Value != sText)
				return null;

			IecStructType			idt			= new IecStructType();
			
			// Each member text goes back through ParseDataTypeDecl, so members get their own
			// handler callbacks and may themselves be structs. A member that does not parse is
			// left out of Members, though its null Start/End pair was still reported.
			foreach(Capture capStructMember in match.Groups[sKeyStructMember].Captures)
			{
				IecDataType				idtMember	= ParseDataTypeDecl(capStructMember.Value);

				if (idtMember != null)
					idt.Members.Add(idtMember);
			}

			return idt;
		}

		#endregion

		#region Array Initilization

		public StringCollection ParseArrayInitialization(
			String			sText)
		{
			String					sPattern	= String.Format(
				IecPattern.ArrayInit,
				FormatGroupName(sKeyArrayInitElems),
				FormatGroupName(sKeyDefaultValue),
				FormatGroupName(sKeyDefaultCount));
			
			Match					match		= Regex.Match(
				sText, sPattern,
				RegexOptions.IgnoreCase
				| RegexOptions.ExplicitCapture);

			if (!match.Success)
				return null;

			// Builds one entry per initialized element. iValue walks the DefaultValue captures and
			// iCount walks the DefaultCount captures, because a plain element has a value but no
			// count while a repetition has a count and may lack a value.
			StringCollection		sc			= new StringCollection();
			int						iValue		= 0;
			int						iCount		= 0;

			for (int i = 0; i < match.Groups[sKeyArrayInitElems].Captures.Count; i++)
			{
				String					sArrayInitElem	= match.Groups[sKeyArrayInitElems].Captures[i].Value.Replace(" ", null);
				String					sDefault		= iValue < match.Groups[sKeyDefaultValue].Captures.Count ? match.Groups[sKeyDefaultValue].Captures[iValue].Value : null;

				// The element is compared with its spaces removed. When it equals the next value
				// capture, it is a single value: it is added once and consumes that capture.
				if (sArrayInitElem == sDefault)
				{
					sc.Add(sDefault);
					iValue++;
				}
				else
				{
					// Otherwise the element is a repetition. It uses the next value only if that
					// value appears between MultipleInitBegin and MultipleInitEnd; if not, null is
					// repeated. Trace with values "1","5" and count "3", where the elements are
					// "1" and "3" MultipleInitBegin "5" MultipleInitEnd. The first element adds
					// "1" and sets iValue to 1. The second finds "5", sets iValue to 2 and adds
					// "5" three times, giving 1,5,5,5.
					if (sArrayInitElem.IndexOf(IecKeyword.MultipleInitBegin + sDefault + IecKeyword.MultipleInitEnd) == -1)
						sDefault = null;
					else
						iValue++;

					// The count is read as unsigned and cast to int. A count of zero adds nothing
					// but still consumes its count capture.
					for (int j = (int) IecConvert.ToUInt64(match.Groups[sKeyDefaultCount].Captures[iCount].Value); j > 0; j--)
						sc.Add(sDefault);

					iCount++;
				}
			}

			return sc;
		}

		#endregion

		#region Struct Initilization

		public Hashtable ParseStructInitialization(
			String			sText)
		{
			String					sPattern	= String.Format(
				IecPattern.StructInit,
				FormatGroupName(sKeyStructElemInit),
				FormatGroupName(sKeyMemberName),
				FormatGroupName(sKeyDefaultValue));
			
			Match					match		= Regex.Match(
				sText, sPattern,
				RegexOptions.IgnoreCase
				| RegexOptions.ExplicitCapture);

			if (!match.Success)
				return null;

			// Each element capture is paired by index with a member name and a value capture,
			// giving a name-to-value-text map. Hashtable.Add throws on a repeated name, so a
			// duplicate member fails the whole call. Keys are case-sensitive even though the match
			// ignores case.
			Hashtable				ht			= new Hashtable();
			
			for (int i = 0; i < match.Groups[sKeyStructElemInit].Captures.Count; i++)
			{
				ht.Add(
					match.Groups[sKeyMemberName].Captures[i].Value,
					match.Groups[sKeyDefaultValue].Captures[i].Value);
			}

			return ht;
		}

		#endregion

		#region Private methods

		/// <summary>
		/// For example, "Size" becomes "&lt;Size&gt;".
		/// </summary>
		private String FormatGroupName(String sGroupName)
		{
			return sGroupNameStart + sGroupName + sGroupNameEnd;
		}

		#endregion

		#region Default content handler

		/// <summary>
		/// Accepts every callback. Nothing in this class assigns sErrorMsg, so ErrorString returns
		/// null.
		/// </summary>
		private class DfltDataTypeContentHandler : IIecDataTypeContentHandler
		{
			private String		sErrorMsg;

			public DfltDataTypeContentHandler()
			{
			}

			public bool StartDataTypeDeclSect()
			{
				return true;
			}

			public bool EndDataTypeDeclSect()
			{
				return true;
			}

			public bool StartDataTypeDecl(String sName)
			{
				return true;
			}

			public bool EndDataTypeDecl(IecDataType idtDataType)
			{
				return true;
			}

			public String ErrorString
			{
				get
				{
					return sErrorMsg;
				}
			}
		}

		#endregion
	}
}
