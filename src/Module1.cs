using System;
using System.Threading;

/// <summary>
/// Process-wide calls shared by the sign-in window and the slot manager.
/// </summary>
public static class Module1
{
    /// <summary>
    /// The exit code the process would end with now.
    /// </summary>
    public static int CurrentExitCode()
    {
        return Environment.ExitCode;
    }

    /// <summary>
    /// Ends the whole process with the given exit code, whatever window is still open.
    /// </summary>
    public static void ExitProcess(int exitCode)
    {
        Environment.Exit(exitCode);
    }

    /// <summary>
    /// Waits until the game's window is there, then sizes it to 1024x768.
    /// </summary>
    public static void WaitForMabinogiWindowAndResize()
    {
        while (!GameWindow.IsOpen)
        {
            Thread.Sleep(500);
        }
        GameWindow.Resize(1024, 768);
    }
}
