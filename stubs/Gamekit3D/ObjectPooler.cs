// Stand-in for a type of the Gamekit3D library, not the library: IPooled names it, and nothing
// calls a member of it (see README.md).
using UnityEngine;

namespace Gamekit3D
{
    public class ObjectPooler<T> where T : MonoBehaviour, IPooled<T>
    {
    }
}
