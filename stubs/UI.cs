// Stand-in for the Unity engine (UnityEngine), which cannot run here: only what src/ and the host use.
// LiveMenu names this namespace and uses nothing in it.
namespace UnityEngine.UI
{
}
