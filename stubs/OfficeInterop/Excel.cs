// Stand-in for the Microsoft Office Excel interop assembly, which no package registry serves.
// MDIParent.cs names the namespace in a using alias and calls nothing in it; this one empty class
// only makes the namespace exist.
namespace Microsoft.Office.Interop.Excel
{
    internal static class InteropStandIn
    {
    }
}
