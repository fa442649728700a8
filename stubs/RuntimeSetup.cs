// Stand-in for the code protector's runtime set-up, which the protector put into the program and
// which can't be had. It has nothing to set up here, so the call returns at once.
namespace kpj2SV7iOV0FEMhPFq
{
    internal static class RuntimeSetup
    {
        internal static void wp6jIZrzYOmKH()
        {
        }
    }
}
