/*
 * Declares kernel32 bindings that look up a loaded module's handle and file path and read the
 * thread's last Win32 error code.
 */
namespace Resources
{
    internal class Kernel32
    {
        private const string LibraryName = "kernel32.dll";
        /// <summary>
        /// Returns the calling thread's last Win32 error code.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "GetLastError", SetLastError = true)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        public extern static int GetLastError();
        /// <summary>
        /// Passing IntPtr.Zero returns the handle of the executable that started the process.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "GetModuleHandle", CharSet = System.Runtime.InteropServices.CharSet.Unicode, SetLastError = true)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        public extern static System.IntPtr GetModuleHandle([System.Runtime.InteropServices.In] System.IntPtr p0);
        /// <summary>
        /// With CharSet.Unicode the runtime binds this name to the wide entry point,
        /// GetModuleHandleW; it returns zero if the named module is not loaded.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "GetModuleHandle", CharSet = System.Runtime.InteropServices.CharSet.Unicode, SetLastError = true)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        public extern static System.IntPtr GetModuleHandle([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string p0);
        /// <summary>
        /// The caller owns buffer p1, sized p2 characters; the result is the count of characters
        /// written, or zero on failure.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "GetModuleFileNameW", CharSet = System.Runtime.InteropServices.CharSet.Unicode, SetLastError = true)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        public extern static int GetModuleFileNameW(System.IntPtr p0, System.IntPtr p1, int p2);
        /// <summary>
        /// The StringBuilder's capacity must be at least p2 characters, since the native call
        /// writes up to that many into it.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "GetModuleFileName", CharSet = System.Runtime.InteropServices.CharSet.Unicode, SetLastError = true)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        public extern static int GetModuleFileName(System.IntPtr p0, System.Text.StringBuilder p1, int p2);
    }
}
