// Stand-in for the licence server client (Interop.SECSERVEROBJECTLib), which can't be had here.
// It always refuses: no key, setting, variable or date makes it grant a licence.
namespace Interop.SECSERVEROBJECTLib
{
    public interface ISecCallback
    {
    }

    public enum LicenseImportance_enum
    {
    }

    public interface SecServer
    {
        string CheckoutLicense(string License, string Version, ref int Cookie, ISecCallback Callback, LicenseImportance_enum Importance);
        int ValidateLicense(int Cookie, int Option);
        void ReleaseLicense(int Cookie);
    }

    public class SecServerClass : SecServer
    {
        public string CheckoutLicense(string License, string Version, ref int Cookie, ISecCallback Callback, LicenseImportance_enum Importance)
        {
            return "The licence server refused " + License + ".";
        }

        public int ValidateLicense(int Cookie, int Option)
        {
            return 0;
        }

        public void ReleaseLicense(int Cookie)
        {
        }
    }
}
