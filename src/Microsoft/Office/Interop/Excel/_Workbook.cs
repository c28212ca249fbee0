/*
 * Declares the part of the COM workbook interface used here: closing, saving and reaching the
 * worksheet collection.
 */
using System;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    [Guid("000208DA-0000-0000-C000-000000000046"), TypeIdentifier, ComImport]
    public interface _Workbook
    {
        /// <summary>
        /// LCIDConversion(3) appends the locale ID after the three optional variants when the call
        /// is marshalled.
        /// </summary>
        [LCIDConversion(3), DispId(0x115)]
        void Close([In, MarshalAs(UnmanagedType.Struct), Optional] object SaveChanges, [In, MarshalAs(UnmanagedType.Struct), Optional] object Filename, [In, MarshalAs(UnmanagedType.Struct), Optional] object RouteWorkbook);
        [LCIDConversion(0), DispId(0x11b)]
        void Save();
        /// <summary>
        /// Read-only; the getter returns the Sheets collection declared alongside.
        /// </summary>
        Sheets Worksheets { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x1ee)] get; }
    }
}
