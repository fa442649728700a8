namespace ReflectionBinding
{
    internal partial class DelegateFieldBinder
    {
    // The constructor's call to its base constructor, routed through this member. Object's
    // constructor has already run and does nothing more, so nothing is left to do here.
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void qBkbBfM41Ij5YYnjl2E(object o)
    {
    }
    }
}
