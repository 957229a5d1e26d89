// Stand-in for the Boo language runtime (Boo.Lang.dll), which no registry serves: otherBalls.cs
// names the namespace Boo.Lang.Runtime and uses nothing from it, so it is only declared here.
namespace Boo.Lang.Runtime
{
}
