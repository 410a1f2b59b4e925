// Stand-in for the installer's COM registration. Mono has no COM registry: Type.GetTypeFromCLSID first
// looks in RuntimeType's private clsid_types table, so the stand-in classes are put there under their Guid.
using System;
using System.Collections.Generic;
using System.Reflection;
using Interop.AppInitLib;
using Interop.SLMCommonErrorDialogLib;

namespace Stubs
{
    public static class ComRegistration
    {
        public static void Register()
        {
            FieldInfo field = Type.GetType("System.RuntimeType").GetField("clsid_types", BindingFlags.NonPublic | BindingFlags.Static);
            var types = (Dictionary<Guid, Type>)field.GetValue(null);
            if (types == null)
            {
                types = new Dictionary<Guid, Type>();
                field.SetValue(null, types);
            }
            foreach (Type type in new[] { typeof(AppDataInitObject), typeof(SLMCommonErrorDialogObject) })
            {
                types[type.GUID] = type;
            }
        }
    }
}
