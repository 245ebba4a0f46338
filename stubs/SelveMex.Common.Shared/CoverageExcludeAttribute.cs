// Stand-in for the framework's coverage marker. Its callers name it with the usings of either SelveMex.Common.Shared or
// SelveMex.Common.BLL (or both), so it stands in the global namespace, where each of them finds it.
using System;

/// <summary>Marks code that tests need not cover.</summary>
[AttributeUsage(AttributeTargets.All)]
public class CoverageExcludeAttribute : Attribute
{
}
