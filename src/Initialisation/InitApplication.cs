using System;
using Interop.SECSERVEROBJECTLib;
using System.Runtime.InteropServices;
using Interop.AppInitLib;
using Interop.SLMCommonErrorDialogLib;

namespace Initialisation
{
    public class InitApplication : IInitApplication
    {
        private bool m_Initialised;
        private SecServer m_SecServer;
        private ISecCallback m_SecCB;
        private LicenseImportance_enum m_Importance;
        private int m_Cookie; //  License reference
        private string m_Version;

        public InitApplication()
        {
            m_Initialised = false;
            m_Version = "";
        }

        internal bool Init(int Opt)
        {
            string strName = string.Empty;
            string strErr = string.Empty;

            m_Initialised = false;

            // Opt 0 selects the first licence name and any other value selects the second.
            strName = (Opt == 0) ? "AEA_Flarenet" : "SLM_RN_PML_HYSUPSTRM_R3";

            // If the CLSID is not registered, CreateInstance throws rather than returning null.
            IAppDataInitObject appDataInit = (IAppDataInitObject)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("6B68DC8F-4D15-4A9C-A3B9-97B8EB54D1BA")));
            if (appDataInit is null)
            {
                return false;
            }
            {
                bool blnInit = false;

                // The outcome of data preparation (blnInit, strErr) is discarded and any exception
                // is swallowed, so licence checkout always follows.
                try
                {
                    appDataInit.appdatainit(strName, out blnInit, out strErr);
                }
                catch (Exception)
                {
                }
            }
            {
                m_SecServer = new SecServerClass();
                m_SecCB = null;
                m_Importance = default(LicenseImportance_enum);
                // An empty or null error string means success. m_Cookie then holds the licence
                // reference that Validate and Terminate use.
                strErr = m_SecServer.CheckoutLicense(strName, m_Version, ref m_Cookie, m_SecCB, m_Importance);
                if (string.IsNullOrEmpty(strErr))
                {
                    m_Initialised = true;
                }
                else
                {
                    // m_Initialised stays false here, so the caller sees failure after the dialog.
                    ShowSLMErrorMessage(strName, strErr);
                }
                return m_Initialised;
            }
        }

        bool IInitApplication.Init(int Opt)
        {
            return Init(Opt);
        }

        public static void ShowSLMErrorMessage(string strLicenseName, string strError)
        {
            SLMCommonErrorDialogObject objSLMErrorDialog = (SLMCommonErrorDialogObject)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("65D9AFBE-931B-4C25-826D-21777D5D29E5")));

            objSLMErrorDialog.Display(strLicenseName, strError);
        }

        internal string Validate(string Name)
        {
            string UniKey = "<UNI_KEY_PLACEHOLDER>";
            string AFLicKey = "<AF_LICENSE_KEY_PLACEHOLDER>";
            string AEALicKey = "<AEA_LICENSE_KEY_PLACEHOLDER>";
            // The name is checked first, so ValidateLicense is only called on a match. Any nonzero
            // result picks the first key. m_SecServer is set only by Init, so calling this earlier
            // throws.
            if (Name.Equals(UniKey) && m_SecServer.ValidateLicense(m_Cookie, 1) != 0)
                return AFLicKey;
            else
                return AEALicKey;
        }

        string IInitApplication.Validate(string Name)
        {
            return Validate(Name);
        }

        /// <summary>
        /// Releases the cookie from checkout. Init must have run first.
        /// </summary>
        internal void Terminate()
        {
            m_SecServer.ReleaseLicense(m_Cookie);
        }

        void IInitApplication.Terminate()
        {
            Terminate();
        }
    }
}
