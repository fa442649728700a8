/*
 * Checks the built program from outside, by its exit code, whether it keeps running, and its log
 * lines. Tests start copies through Start, poll the log with WaitFor until enough start entries
 * appear, and Dispose kills any copy still running before deleting the test's folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

// Each test starts the built program the README's way, through the copy of Mono's runtime named
// OCR3_4, with a folder of its own as AppData. The program ends every other copy of itself, so
// the tests share one class and never run side by side.
public class ProgramTests : IDisposable
{
    /// <summary>
    /// Four folders up from the test output folder lies the program's build output.
    /// </summary>
    static readonly string AppDir = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../src/bin/Debug/net48"));
    /// <summary>
    /// xUnit makes one instance per test, so each test gets its own log.
    /// </summary>
    readonly string appData = Path.Combine(Path.GetTempPath(), "ocr3_4-test-" + Guid.NewGuid().ToString("N"));
    readonly List<Process> started = new List<Process>();

    Process Start(string runtime = null, string display = null)
    {
        // Shell execution must be off for the environment variables below to apply.
        var info = new ProcessStartInfo(runtime ?? Path.Combine(AppDir, "OCR3_4"), "\"" + Path.Combine(AppDir, "OCR3_4.exe") + "\"") { UseShellExecute = false };
        // Mono takes the application data folder from this variable, so LogFile writes under
        // appData.
        info.EnvironmentVariables["XDG_CONFIG_HOME"] = appData;
        if (display != null)
            info.EnvironmentVariables["DISPLAY"] = display;
        Process process = Process.Start(info);
        started.Add(process);
        return process;
    }

    string Log()
    {
        // Follows LogFile's layout: AppData, the executable name without extension, then log.txt.
        string path = Path.Combine(appData, "OCR3_4", "log.txt");
        return File.Exists(path) ? File.ReadAllText(path) : "";
    }

    /// <summary>
    /// Each log line ends with its message, here a placeholder id.
    /// </summary>
    int StartEntries() => Log().Split('\n').Count(line => line.EndsWith(" #94"));

    static void WaitFor(Func<bool> condition)
    {
        // Up to 300 polls 100 ms apart, about 30 seconds; the final assert turns a timeout into a
        // failure.
        for (int i = 0; i < 300 && !condition(); i++)
            Thread.Sleep(100);
        Assert.True(condition());
    }

    string RuntimeCopy(string name)
    {
        string path = Path.Combine(appData, name);
        File.Copy(Path.Combine(AppDir, "OCR3_4"), path);
        return path;
    }

    public void Dispose()
    {
        foreach (Process process in started)
        {
            if (!process.HasExited)
                process.Kill();
            process.WaitForExit();
        }
        Directory.Delete(appData, true);
    }

    [Fact]
    public void StartOpensTheMainWindowAndLogsTheStartEntry()
    {
        Process program = Start();
        WaitFor(() => StartEntries() == 1);
        Assert.False(program.WaitForExit(2000));
        Assert.DoesNotContain("#156", Log());
    }

    [Fact]
    public void SecondStartEndsTheFirstAndStaysUp()
    {
        Process first = Start();
        WaitFor(() => StartEntries() == 1);
        Process second = Start();
        Assert.True(first.WaitForExit(30000));
        WaitFor(() => StartEntries() == 2);
        Assert.False(second.WaitForExit(2000));
    }

    [Fact]
    public void StartupFailureIsLoggedWithTheExceptionAndExitsWithZero()
    {
        // Points at display :4999, where no X server is expected, so start-up fails.
        Process program = Start(display: ":4999");
        Assert.True(program.WaitForExit(30000));
        Assert.Equal(0, program.ExitCode);
        Assert.Matches(@"#156 System\.\w+Exception: ", Log());
        Assert.Equal(0, StartEntries());
    }

    [Fact]
    public void OnlyProcessesOfTheSameNameIgnoringCaseAreEnded()
    {
        // RuntimeCopy writes into appData, which must exist first.
        Directory.CreateDirectory(appData);
        Process otherName = Start(RuntimeCopy("OCR3_4b"));
        WaitFor(() => StartEntries() == 1);
        Process otherCase = Start(RuntimeCopy("ocr3_4"));
        WaitFor(() => StartEntries() == 2);
        Start();
        Assert.True(otherCase.WaitForExit(30000));
        WaitFor(() => StartEntries() == 3);
        Assert.False(otherName.HasExited);
    }
}
