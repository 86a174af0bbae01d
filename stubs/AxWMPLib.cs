// Stand-in for AxWMPLib, the ActiveX wrapper of the Windows Media Player control, which no package registry serves.
// Only the namespace is named by the first commit (a using line); it holds no type until a caller needs one.
namespace AxWMPLib
{
}
