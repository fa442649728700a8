// Stand-in for the code protector's hidden-string store, which the protector put into the program
// and which can't be had. The strings stay hidden: each id gets a placeholder made from the id
// alone, so that a log line still tells which entry it is.
namespace wSmdwBoNOVp6Yrp3Ui
{
    internal static class ResourceStrings
    {
        internal static string cUg0jN8RR(int id)
        {
            return "#" + id;
        }
    }
}
