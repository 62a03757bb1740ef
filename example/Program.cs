/*
 * Prints the main module's file path, then each named module's path or its lookup error.
 */
using System;
using System.Text;
using Resources;

var file = new StringBuilder(4096);
void Print(IntPtr handle)
{
    // Writes into the shared buffer, passing its 4096 capacity as the limit.
    Kernel32.GetModuleFileName(handle, file, 4096);
    Console.WriteLine(file);
}
Print(Kernel32.GetModuleHandle(IntPtr.Zero));
foreach (string name in args)
{
    IntPtr handle = Kernel32.GetModuleHandle(name);
    if (handle == IntPtr.Zero)
        Console.WriteLine(name + ": not loaded, error " + Kernel32.GetLastError());
    else
        Print(handle);
}
