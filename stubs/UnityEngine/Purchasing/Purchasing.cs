// Stand-in for Unity's in-app purchasing namespace, which Sounds.cs names and does not use.
namespace UnityEngine.Purchasing
{
}
