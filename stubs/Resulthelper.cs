// Stand-in for Resulthelper, the result-helper library that PagesIndex.cs and
// Structures.cs import; no registry here serves it.
// The sources call nothing of it, so only its namespace is declared.
namespace Resulthelper
{
}
