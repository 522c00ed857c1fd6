using System;
using System.Runtime.InteropServices;

namespace GARVOVAN.FileIO {
    /// <summary>
    /// Dispatch-based COM interface; each member is bound by its DispId, so the ids must stay as
    /// they are even if members are reordered or renamed.
    /// </summary>
    [ComImport, TypeLibType((short) 4160), Guid("1437A18B-9E0F-44B8-AEB3-8FED401B2C98")]
    public interface IBinFile {
        [return:
            MarshalAs(UnmanagedType.Struct)]
        [DispId(1)]
        object Read([In, MarshalAs(UnmanagedType.BStr)] ref string fullPath);
        /// <summary>
        /// The file name comes back through the out parameter; the data goes in as a VARIANT, so
        /// its shape is up to the COM side.
        /// </summary>
        [DispId(2)]
        void Write([In, MarshalAs(UnmanagedType.BStr)] ref string path, [Out, MarshalAs(UnmanagedType.BStr)] out string fileName, [In] DateTime startDate, [In] DateTime endDate, [In, MarshalAs(UnmanagedType.BStr)] string monitorID, [In, MarshalAs(UnmanagedType.Struct)] object DataArray);
        [DispId(3)]
        void GetFirstAndLastDate([In, MarshalAs(UnmanagedType.BStr)] ref string fullPath, out DateTime firstDate, out DateTime lastDate);
        [return:
            MarshalAs(UnmanagedType.Struct)]
        [DispId(4)]
        object ReadDateRange([In, MarshalAs(UnmanagedType.BStr)] ref string path, [In] DateTime startDate, [In] DateTime endDate);
    }
}
