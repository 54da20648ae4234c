// Stand-in for the native plug-in framework's namespace, which can't be had. The purchase manager
// names it in a using directive and uses nothing from it; a namespace without types is seen only
// inside its own assembly, so it is declared here.
namespace PRUnityNativeFramework
{
}
