/*
 * Declares the COM workbook collection interface with a single Open method, which takes a file
 * path and returns the opened workbook; every other argument is optional and passed as a variant.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// TypeIdentifier and ComImport make the runtime treat this declaration as equivalent to the
    /// Excel type with this GUID; only the members declared here can be called through it.
    /// </summary>
    [TypeIdentifier, Guid("000208DB-0000-0000-C000-000000000046"), ComImport, DefaultMember("_Default")]
    public interface Workbooks : IEnumerable
    {
        /// <summary>
        /// LCIDConversion(15) makes the marshaller pass the thread's locale ID after all 15
        /// declared parameters; omitted optional arguments are sent as missing variants.
        /// </summary>
        [LCIDConversion(15), DispId(0x783)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Workbook Open([In, MarshalAs(UnmanagedType.BStr)] string Filename, [In, MarshalAs(UnmanagedType.Struct), Optional] object UpdateLinks, [In, MarshalAs(UnmanagedType.Struct), Optional] object ReadOnly, [In, MarshalAs(UnmanagedType.Struct), Optional] object Format, [In, MarshalAs(UnmanagedType.Struct), Optional] object Password, [In, MarshalAs(UnmanagedType.Struct), Optional] object WriteResPassword, [In, MarshalAs(UnmanagedType.Struct), Optional] object IgnoreReadOnlyRecommended, [In, MarshalAs(UnmanagedType.Struct), Optional] object Origin, [In, MarshalAs(UnmanagedType.Struct), Optional] object Delimiter, [In, MarshalAs(UnmanagedType.Struct), Optional] object Editable, [In, MarshalAs(UnmanagedType.Struct), Optional] object Notify, [In, MarshalAs(UnmanagedType.Struct), Optional] object Converter, [In, MarshalAs(UnmanagedType.Struct), Optional] object AddToMru, [In, MarshalAs(UnmanagedType.Struct), Optional] object Local, [In, MarshalAs(UnmanagedType.Struct), Optional] object CorruptLoad);
    }
}
