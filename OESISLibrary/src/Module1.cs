/// <summary>
/// The native side of the wrapper: starts the OESIS framework and copies native structures.
/// </summary>
internal static class Module1
{
    /// <summary>
    /// Starts the OESIS framework, which reads the machine's state; 0 on success.
    /// </summary>
    public static int OESISInit()
    {
        return (OESIS.Framework.Setup());
    }

    public static unsafe void CopyFrom(std.NativeCopier* h, std.NativeCopier* s)
    {
        *h = *s;
    }

    public static unsafe void MoveFrom(std.NativeMover* h, std.NativeMover* s)
    {
        *h = *s;
    }
}
