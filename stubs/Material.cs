// Stand-in for Unity's Material: a named paint.
namespace UnityEngine;

public class Material : Object
{
}
