// Part of the stand-in for the UI library: the licence provider named on the library's controls. No licence exists here, so it grants none: a licence check (LicenseManager.Validate) fails.
using System;
using System.ComponentModel;

namespace Telerik.Licensing
{
    public class TelerikLicenseProvider : LicenseProvider
    {
        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            if (allowExceptions)
            {
                throw new LicenseException(type, instance, "No licence for " + type.Name + " is installed.");
            }

            return null;
        }
    }
}
