// Stand-in for the code protector's start-up hook, which the protector put into the program and
// which can't be had. It has nothing to set up here, so the call returns at once.
namespace awU0DJxIicZyOalh2j
{
    internal static class StartupInitializer
    {
        internal static void kLjw4iIsCLsZtxc4lksN0j()
        {
        }
    }
}
