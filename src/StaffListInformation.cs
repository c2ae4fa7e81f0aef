/*
 * One staff-list entry. Photo is a byte array that starts null, while the text fields start empty.
 */
namespace MivaDex
{
    public class StaffListInformation
    {
        public byte[] Photo { get; set; }

        public string Number { get; set; } = string.Empty;

        public string Fullname { get; set; } = string.Empty;

        public string JobPositionName { get; set; } = string.Empty;

        public string BranchName { get; set; } = string.Empty;
    }
}
