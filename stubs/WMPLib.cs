// Stand-in for WMPLib, the Windows Media Player COM type library, which no package registry serves.
// Only the namespace is named by the first commit (a using line); it holds no type until a caller needs one.
namespace WMPLib
{
}
