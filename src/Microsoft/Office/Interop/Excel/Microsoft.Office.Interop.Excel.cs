/*
 * Declares only the default indexer of Excel's Range COM interface, as an embedded IDispatch type.
 * Cell values are therefore read and set through late-bound calls to Excel.
 */
using Microsoft.Office.Interop.Excel;

namespace Microsoft.Office.Interop.Excel {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport()]
    [Guid("00020846-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeIdentifier()]
    public interface Range : System.Collections.IEnumerable {
        
        /// <summary>
        /// DispId 0 marks the default member. Both indices are optional VARIANTs, and values come
        /// back boxed as object.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("_Default")]
        object this[[In(), Optional(), MarshalAs(UnmanagedType.Struct)] object RowIndex, [In(), Optional(), MarshalAs(UnmanagedType.Struct)] object ColumnIndex] {
            [DispId(0)]
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [DispId(0)]
            [param: In(), Optional(), MarshalAs(UnmanagedType.Struct)]
            set;
        }
    }
}
