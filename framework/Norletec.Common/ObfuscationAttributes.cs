// Marker attributes for the obfuscator: they exclude the fields of an enum or the controls of a
// form from renaming. The files name ObfuscationExcludeControls both as
// System.Reflection.ObfuscationExcludeControls and unqualified without importing
// System.Reflection, so it is declared in both places (a global-namespace type is found before an
// imported one, so the two never clash).

/// <summary>
/// Excludes the controls of a form from obfuscation.
/// </summary>
[System.AttributeUsage(System.AttributeTargets.Class, Inherited = false)]
public sealed class ObfuscationExcludeControlsAttribute : System.Attribute
{
}

namespace System.Reflection
{
    /// <summary>
    /// Excludes the controls of a form from obfuscation.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class ObfuscationExcludeControlsAttribute : Attribute
    {
    }
}

namespace Norletec
{
    using System;

    /// <summary>
    /// Excludes the fields of an enum or class from obfuscation, so their names stay readable.
    /// </summary>
    [AttributeUsage(AttributeTargets.Enum | AttributeTargets.Class, Inherited = false)]
    public sealed class ObfuscationExcludeFieldsAttribute : Attribute
    {
    }
}
