namespace 更新程序
{
    internal static class MessageText
    {
        // The shell verbs handed to ShellExecuteA; 0 opens a URL or a file.
        internal static class VerbTable
        {
            private static readonly string[] Verbs = { "open" };

            public static string Get(int index)
            {
                return Verbs[index];
            }
        }
    }
}
