// Stand-in for AxShockwaveFlashObjects, the ActiveX wrapper of the Flash player, a renderer that no package
// registry serves. Only the namespace is named by the first commit (a using line).
namespace AxShockwaveFlashObjects
{
}
