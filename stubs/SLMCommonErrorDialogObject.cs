// Stand-in for the licence error dialog (Interop.SLMCommonErrorDialogLib): standard error takes the dialog's place.
using System;
using System.Runtime.InteropServices;

namespace Interop.SLMCommonErrorDialogLib
{
    [Guid("65D9AFBE-931B-4C25-826D-21777D5D29E5")]
    public class SLMCommonErrorDialogObject
    {
        public void Display(string LicenseName, string Error)
        {
            Console.Error.WriteLine(LicenseName + ": " + Error);
        }
    }
}
