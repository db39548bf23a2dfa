// Stand-in for Unity's UI package namespace (UnityEngine.UI): AdsManager names it but uses none of it.
namespace UnityEngine.UI
{
}
