// Stand-ins for namespaces the scripts name in `using` lines but take nothing from:
// UnityEngine.Networking (Unity), TMPro (TextMesh Pro) and DG.Tweening (DOTween). A namespace
// reaches another assembly only through a type, so each holds one empty internal class.
namespace UnityEngine.Networking
{
    internal class Namespace
    {
    }
}

namespace TMPro
{
    internal class Namespace
    {
    }
}

namespace DG.Tweening
{
    internal class Namespace
    {
    }
}
