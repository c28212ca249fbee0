/*
 * Declares the COM interface for a workbook's sheet collection, exposing only its default indexer,
 * which fetches one sheet by an index passed as a variant.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    [TypeIdentifier, ComImport, Guid("000208D7-0000-0000-C000-000000000046")]
    public interface Sheets : IEnumerable
    {
        /// <summary>
        /// IndexerName keeps the COM member name _Default, while DispId 0 marks it as the default
        /// member.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("_Default")]
        object this[[In, MarshalAs(UnmanagedType.Struct)] object Index] { [return: MarshalAs(UnmanagedType.IDispatch)] [DispId(0)] get; }
    }
}
