// Stand-in for the coverage marker that takes the Justification net48's
// System.Diagnostics.CodeAnalysis one lacks, and the reasons given; in the global namespace, as
// CoverageExcludeAttribute stands, so that its callers find it before System's.
using System;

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
