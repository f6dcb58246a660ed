// The GUI files import Norletec.IO, Norletec.Collections and Norletec.Collections.Generic, but use
// no type from them; a using directive needs its namespace to exist, so each holds this one type.

namespace Norletec.IO
{
    /// <summary>Marks the namespace Norletec.IO.</summary>
    internal static class NamespaceDoc
    {
    }
}

namespace Norletec.Collections
{
    /// <summary>Marks the namespace Norletec.Collections.</summary>
    internal static class NamespaceDoc
    {
    }
}

namespace Norletec.Collections.Generic
{
    /// <summary>Marks the namespace Norletec.Collections.Generic.</summary>
    internal static class NamespaceDoc
    {
    }
}
