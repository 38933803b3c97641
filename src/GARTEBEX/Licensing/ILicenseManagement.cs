/*
 * Declares a single license check that returns a bool, in a blocking and a Task-based form.
 */
using System.Threading.Tasks;

namespace GARTEBEX.Licensing
{
    public interface ILicenseManagement
    {
        bool License();
        
        Task<bool> LicenseAsync();
    }
}
