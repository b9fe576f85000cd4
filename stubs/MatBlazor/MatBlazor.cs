// Stand-in for the MatBlazor component library, which NuGet doesn't serve here: only its namespace, which the pages import and call nothing from.
namespace MatBlazor
{
}
