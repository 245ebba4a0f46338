// Stand-in for the coverage markers the callers name without importing a namespace for them (some
// import neither SelveMex namespace), so they stand in the global namespace; ExcludeFromCodeCoverage
// takes the Justification that net48's System.Diagnostics.CodeAnalysis one lacks.
using System;

/// <summary>Marks code that tests need not cover.</summary>
[AttributeUsage(AttributeTargets.All)]
public class CoverageExcludeAttribute : Attribute
{
}

/// <summary>Marks code that tests need not cover, saying why.</summary>
[AttributeUsage(AttributeTargets.All, Inherited = false)]
public sealed class ExcludeFromCodeCoverageAttribute : Attribute
{
    public string Justification { get; set; }
}

/// <summary>The reasons given for leaving code out of coverage.</summary>
public static class Justifier
{
    public const string STYLE_CLASS = "Holds data or style only.";
    public const string INHERITED_MEMBER = "Inherited member.";
    public const string UNUSED_CODE = "Not called.";
}
