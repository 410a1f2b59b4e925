// Stand-in for the COM data initialiser: prepares the licensed application's per-user data folder.
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Interop.AppInitLib
{
    [Guid("6B68DC8F-4D15-4A9C-A3B9-97B8EB54D1BA")]
    public class AppDataInitObject : IAppDataInitObject
    {
        public void appdatainit(string license, out bool binit, out string errorstring)
        {
            try
            {
                Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), license));
                binit = true;
                errorstring = string.Empty;
            }
            catch (Exception ex)
            {
                binit = false;
                errorstring = ex.Message;
            }
        }
    }
}
