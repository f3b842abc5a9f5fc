/*
 * xUnit tests drive the IEC 61131-3 style data type parser through a Collector handler and check
 * the parsed type model, its ToIL text round trip, rejected defaults, literal conversion and
 * program cloning. The parser calls the handler's Start and End methods around the whole section
 * and around each declaration. Collector keeps only the types whose End call brings its depth
 * count back to zero. Every test builds its own parser and handler, so the tests share only the
 * constant Section text.
 */
using System;
using System.Linq;
using qualelia.qualeliaLogic.IEC;
using qualelia.qualeliaLogic.IEC.Collections;
using qualelia.qualeliaLogic.IEC.DataTypes;
using qualelia.qualeliaLogic.IEC.OrganizationUnits;
using qualelia.qualeliaLogic.IEC.Parser;
using qualelia.qualeliaLogic.IEC.Variables;
using Xunit;

public class IecTests
{
    /// <summary>
    /// Six declarations, one of each kind checked below. The array's 2(2.0) repeat fills two of its
    /// 3 * 2 = 6 elements after 1.5, and the struct's second member carries a default.
    /// </summary>
    const string Section = "TYPE\r\n  Speed : INT := 16#10;\r\n  Small : INT (-5..10) := 3;\r\n"
        + "  Vec : ARRAY [1..3, 0..1] OF REAL := [1.5, 2(2.0)];\r\n  Color : (Red, Green, Blue) := Green;\r\n"
        + "  Txt : STRING[20] := 'abc';\r\n  Pt : STRUCT x : INT; y : REAL := 1.0; END_STRUCT;\r\nEND_TYPE";

    /// <summary>
    /// Returns the top-level types the Collector gathered, in declaration order. The parser's own
    /// return value is ignored.
    /// </summary>
    static IecDataTypeCollection Parse(string sText)
    {
        Collector h = new Collector();
        new IecDataTypeParser(h).ParseDataTypeDeclSect(sText);
        return h.Types;
    }

    [Fact]
    public void TypeSectionParsesIntoModelAndRoundTripsThroughToIL()
    {
        IecDataTypeCollection types = Parse(Section);
        Assert.Equal(6, types.Count);

        IecSimpleType speed = (IecSimpleType)types[0];
        Assert.Equal("Speed", speed.Name);
        Assert.Equal("INT", speed.BaseType.Name);
        Assert.Equal("16#10", speed.Default);
        // An INT subtype declared without a range still reports the base type's maximum, 32767.
        Assert.Equal("32767", speed.Maximum);

        IecSubrangeType small = (IecSubrangeType)types[1];
        Assert.Equal("-5", small.Minimum);
        Assert.Equal("10", small.Maximum);

        IecArrayType vec = (IecArrayType)types[2];
        Assert.Equal("REAL", vec.BaseType.Name);
        // Dimensions keeps each declared bound pair, so the second one is 0..1. ElementCount
        // multiplies the lengths: 3 * 2 = 6.
        Assert.Equal(new Range(0, 1), vec.Dimensions[1]);
        Assert.Equal(6, vec.ElementCount);

        IecEnumType color = (IecEnumType)types[3];
        Assert.Equal(new[] { "Red", "Green", "Blue" }, new[] { color.Elements[0], color.Elements[1], color.Elements[2] });
        Assert.Equal("Green", color.Default);

        Assert.Equal(20, ((IecStringType)types[4]).Size);

        IecStructType pt = (IecStructType)types[5];
        Assert.Equal(2, pt.Members.Count);
        Assert.Equal("y", pt.Members[1].Name);
        Assert.Equal("1.0", pt.Members[1].Default);

        string sIL = types.ToIL();
        Assert.Contains("Small : INT (-5..10) := 3;", sIL);
        // ToIL emits only the declarations, so the text is wrapped in TYPE and END_TYPE again.
        // Equal output shows that a second pass loses nothing.
        IecDataTypeCollection again = Parse("TYPE\r\n" + sIL + "END_TYPE");
        Assert.Equal(sIL, again.ToIL());
    }

    [Fact]
    public void HandlerLearnsTheSectionEndedAfterItsDeclarations()
    {
        Collector h = new Collector();
        new IecDataTypeParser(h).ParseDataTypeDeclSect(Section);
        // The section-end callback records the count, so a value of 6 shows that it ran after all
        // six declarations were handed over.
        Assert.Equal(6, h.TypesAtSectionEnd);
        // A non-null Error makes EndDataTypeDeclSect return false, and the parser turns that into
        // an exception that carries ErrorString.
        h.Error = "section refused";
        Exception ex = Assert.Throws<Exception>(() => new IecDataTypeParser(h).ParseDataTypeDeclSect(Section));
        Assert.Equal("Error on end of data type declaration section: section refused", ex.Message);
    }

    [Fact]
    public void DeclarationOfNoKnownFormStillEndsSoLaterOnesAreCollected()
    {
        // Shade names a type the parser has no form for, so Collector adds nothing for it. Its
        // declaration still ends, and Speed after it is collected as the second type.
        IecDataTypeCollection types = Parse("TYPE\r\n  Color : (Red, Green);\r\n  Shade : Color := Green;\r\n  Speed : INT;\r\nEND_TYPE");
        Assert.Equal(2, types.Count);
        Assert.Equal("Speed", types[1].Name);
    }

    /// <summary>
    /// Each case breaks a different limit: a value outside the subrange, a value above the SINT
    /// range, text longer than the string size, a name that is not an enum element, and three
    /// values for two array elements.
    /// </summary>
    [Theory]
    [InlineData("Bad : INT (1..10) := 11;")]
    [InlineData("Bad : SINT := 200;")]
    [InlineData("Bad : STRING[2] := 'abc';")]
    [InlineData("Bad : (A, B) := C;")]
    [InlineData("Bad : ARRAY [1..2] OF BOOL := [TRUE, FALSE, TRUE];")]
    public void DefaultThatDoesNotFitTheTypeIsRejected(string sDecl)
    {
        Exception ex = Assert.Throws<Exception>(() => Parse("TYPE\r\n" + sDecl + "\r\nEND_TYPE"));
        Assert.Equal("Incompatible default value", ex.Message);
    }

    [Fact]
    public void ArrayDefaultEndingInEmptyRepeatsFillsThemWithNulls()
    {
        // 3() repeats an empty value three times. The default text is kept as written and expands
        // to one value followed by three nulls.
        IecArrayType vec = (IecArrayType)Parse("TYPE\r\n  Vec : ARRAY [1..4] OF INT := [1, 3()];\r\nEND_TYPE")[0];
        Assert.Equal("[1, 3()]", vec.Default);
        Assert.Equal(new[] { "1", null, null, null }, new IecDataTypeParser().ParseArrayInitialization(vec.Default).Cast<string>());
    }

    [Fact]
    public void BoundsOutsideTheBaseTypeAreRejected()
    {
        // -1 lies below the USINT minimum. Type-name lookup returns null for unknown names and
        // ignores case.
        Assert.Throws<Exception>(() => new IecDataTypeParser().ParseDataTypeDecl("B : USINT (-1..5)"));
        Assert.Null(IecDataType.Parse("NOTATYPE"));
        Assert.IsType<IecBool>(IecDataType.Parse("bool"));
    }

    [Fact]
    public void IecLiteralsConvert()
    {
        // Underscores separate digits, the base prefix comes before the digits, and a sign may
        // follow the prefix.
        Assert.Equal(65535, IecConvert.ToInt64("16#FF_FF"));
        Assert.Equal(10, IecConvert.ToInt64("2#1010"));
        Assert.Equal(-31, IecConvert.ToInt64("16#-1F"));
        Assert.Equal(new TimeSpan(1, 2, 3, 4, 5), IecConvert.ToTimeSpan("T#1d2h3m4s5ms"));
        Assert.Equal(1500.0, IecConvert.ToDouble("1_500.0"));
    }

    [Fact]
    public void PouCloneCopiesVariablesAndKeepsDeclarationSections()
    {
        IecProgram prg = new IecProgram();
        prg.Name = "Main";
        prg.Status = new IecOrganizationUnitStatus();
        IecEdgeTypeVar trig = new IecEdgeTypeVar();
        trig.Name = "Trig";
        // Declaration code 9 maps to VAR_INPUT, as the first assertion below checks.
        trig.Declaration = IecVar.GetDeclType4VarType(9);
        trig.Status = new IecVarStatus();
        prg.GetVariables(trig.Declaration).Add(trig);
        prg.Variables = new IecVarCollection();
        prg.Variables.Add(trig);

        // Renaming the copy's variable leaves the original's name unchanged, yet the copy's
        // VAR_INPUT section still holds the same trig object.
        IecProgram copy = (IecProgram)prg.Clone();
        copy.Variables[0].Name = "Other";

        Assert.Equal(IecDeclarationType.VAR_INPUT, trig.Declaration);
        Assert.Equal("Trig", prg.Variables[0].Name);
        // An edge variable's DataType is BOOL even though it was never assigned.
        Assert.IsType<IecBool>(((IecEdgeTypeVar)copy.Variables[0]).DataType);
        Assert.Same(trig, copy.GetVariables(IecDeclarationType.VAR_INPUT)[0]);
        // NONE has no section, so the lookup yields null rather than an empty collection.
        Assert.Null(prg.GetVariables(IecDeclarationType.NONE));
    }

    [Fact]
    public void PouCloneGetsItsOwnDeclarationSections()
    {
        IecProgram prg = new IecProgram();
        IecEdgeTypeVar trig = new IecEdgeTypeVar();
        prg.GetVariables(IecDeclarationType.VAR_INPUT).Add(trig);

        // The copy's section collections are separate objects. Adding to them, even to the
        // VAR_OUTPUT section that was empty, leaves the original unchanged.
        IecProgram copy = (IecProgram)prg.Clone();
        copy.GetVariables(IecDeclarationType.VAR_INPUT).Add(new IecEdgeTypeVar());
        copy.GetVariables(IecDeclarationType.VAR_OUTPUT).Add(new IecEdgeTypeVar());

        Assert.Single(prg.GetVariables(IecDeclarationType.VAR_INPUT));
        Assert.Empty(prg.GetVariables(IecDeclarationType.VAR_OUTPUT));
        Assert.Equal(2, copy.GetVariables(IecDeclarationType.VAR_INPUT).Count);
    }
}

/// <summary>
/// Content handler that accepts every callback and tracks nesting depth, so struct members are not
/// added as top-level types. It fails only the section end, and only when Error is set.
/// </summary>
class Collector : IIecDataTypeContentHandler
{
    public IecDataTypeCollection Types = new IecDataTypeCollection();
    public int TypesAtSectionEnd = -1;
    public string Error;
    int iDepth;
    public bool StartDataTypeDeclSect() { return true; }
    public bool EndDataTypeDeclSect() { TypesAtSectionEnd = Types.Count; return Error == null; }
    public bool StartDataTypeDecl(string sName) { iDepth++; return true; }
    /// <summary>
    /// The pre-decrement gives the depth after leaving this declaration, and zero means it was at
    /// top level. A null type is never added.
    /// </summary>
    public bool EndDataTypeDecl(IecDataType idt) { if (--iDepth == 0 && idt != null) Types.Add(idt); return true; }
    public string ErrorString { get { return Error; } }
}
