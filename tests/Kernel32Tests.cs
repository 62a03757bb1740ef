/*
 * Checks the Kernel32 wrappers: finding a loaded library by name, reading the process's own
 * executable path, and the error codes that failing calls leave behind.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using Resources;
using Xunit;

public class Kernel32Tests
{
    static string FileOf(IntPtr h)
    {
        var b = new StringBuilder(4096);
        // The returned count must equal the characters placed in the buffer.
        Assert.Equal(Kernel32.GetModuleFileName(h, b, 4096), b.Length);
        return b.ToString();
    }

    [Fact]
    public void ModuleHandleFindsLibraryByName() =>
        Assert.EndsWith("/libc.so.6", FileOf(Kernel32.GetModuleHandle("libc.so.6")));

    [Fact]
    public void ModuleFileIsOwnExecutable() =>
        Assert.Equal(Environment.ProcessPath, FileOf(Kernel32.GetModuleHandle(IntPtr.Zero)));

    [Fact]
    public void LastErrorTellsWhyACallFailed()
    {
        Assert.Equal(IntPtr.Zero, Kernel32.GetModuleHandle("missing.dll"));
        Assert.Equal(126, Kernel32.GetLastError());
        IntPtr p = Marshal.AllocHGlobal(8);
        // A 4-character limit truncates the path: the call returns 4, sets error 122, and keeps
        // the first three characters.
        Assert.Equal(4, Kernel32.GetModuleFileNameW(IntPtr.Zero, p, 4));
        Assert.Equal(122, Kernel32.GetLastError());
        Assert.Equal(Environment.ProcessPath[..3], Marshal.PtrToStringUni(p));
        Marshal.FreeHGlobal(p);
        // Handle 1 yields 0 and the same error 126 as the missing name.
        Assert.Equal(0, Kernel32.GetModuleFileNameW(1, IntPtr.Zero, 10));
        Assert.Equal(126, Kernel32.GetLastError());
    }
}
