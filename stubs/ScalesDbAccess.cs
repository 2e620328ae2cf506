// Stand-in for ScalesDbAccess, the scales' database-access library that
// PagesIndex.cs and Structures.cs import; no registry here serves it.
// The sources call nothing of it, so only its namespace is declared.
namespace ScalesDbAccess
{
}
