// Stand-in for an outside store plugin that src/Dralaza/NativePlugin/NativePlugin.cs imports and never calls.
namespace Stores
{
    public class Store
    {
    }
}
