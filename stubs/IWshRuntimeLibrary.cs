// Stand-in for IWshRuntimeLibrary, the Windows Script Host COM library, which no package registry serves.
// Only the namespace is named by the first commit (a using line); it holds no type.
namespace IWshRuntimeLibrary
{
}
