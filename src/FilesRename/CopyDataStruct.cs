/*
 * Carries the WM_COPYDATA payload: an ANSI string, its byte count and a tag.
 */
using System;
using System.Runtime.InteropServices;

namespace FilesRename
{
    public struct CopyDataStruct
    {
        public IntPtr dwData;
        public int cbData;
        [MarshalAs(UnmanagedType.LPStr)]
        public string lpData;
    }
}
