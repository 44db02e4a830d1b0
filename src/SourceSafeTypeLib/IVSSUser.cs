/*
 * Declares a COM interop interface, matched by its GUID, that exposes a user's Name as a readable
 * and writable BSTR property.
 */
using System;
using System.Runtime.InteropServices;

namespace SourceSafeTypeLib
{
    [ComImport]
    [Guid("2A0DE0E3-2E9F-11D0-9236-00AA00A1EB95")]
    [TypeIdentifier]
    public interface IVSSUser
    {
        string Name { [DispId(2)][return:
        MarshalAs(UnmanagedType.BStr)]
        get; [DispId(2)][param:
        In][param:
        MarshalAs(UnmanagedType.BStr)]
        set; }
    }
}
