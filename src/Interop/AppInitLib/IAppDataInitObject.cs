namespace Interop.AppInitLib
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// A COM import, so the GUID must match the registered interface.
    /// </summary>
    [ComImport, Guid("E6CB1593-1B57-40F9-BC7B-45BB85F2A70E")]
    public interface IAppDataInitObject
    {
        /// <summary>
        /// Both out values are BSTRs filled by the COM object.
        /// </summary>
        [DispId(1)]
        void appdatainit([In, MarshalAs(UnmanagedType.BStr)] string license, out bool binit, [MarshalAs(UnmanagedType.BStr)] out string errorstring);
    }
}
