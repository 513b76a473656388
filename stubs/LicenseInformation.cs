// Stand-in for the store's licence, Microsoft.Phone.Marketplace.LicenseInformation: the app is
// not bought, so it answers trial. Only a test's own call may change that.
namespace Microsoft.Phone.Marketplace
{
    public class LicenseInformation
    {
        static bool s_isTrial = true;

        public bool IsTrial()
        {
            return s_isTrial;
        }

        /// <summary>
        /// For tests only.
        /// </summary>
        public static void SetTrialForTest(bool isTrial)
        {
            s_isTrial = isTrial;
        }
    }
}
