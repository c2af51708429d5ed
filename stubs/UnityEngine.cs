// Stand-in for the game engine's UnityEngine namespace. The engine is not rebuilt here: the code
// only names the namespace and uses nothing from it.
namespace UnityEngine
{
}
