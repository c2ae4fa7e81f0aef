/*
 * Access flag for one mobile module; the type defaults to StaffListInformation.
 */
namespace MivaDex
{
    public class ESSMobileModuleAccess
    {
        public ESSMobileModuleType ESSMobileModuleType { get; set; } = ESSMobileModuleType.StaffListInformation;

        public bool Access { get; set; }
    }
}
