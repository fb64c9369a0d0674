// STAND-IN for the maker's licence library DSIT_LicenseKey, which cannot be had here.
// It knows no key and makes none: ValidateCode always refuses, so the program runs unlicensed ("NL").

namespace DSIT_LicenseKey
{
    public class clsActivationKey
    {
        public bool ValidateCode(string strProductKey, string strActivationKey)
        {
            return false;
        }
    }
}
