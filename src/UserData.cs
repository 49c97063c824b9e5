/*
 * Holds a user's profile as optional sections: display names and phone numbers, date of birth, one
 * mobile and one email each with an opt-out value, and an address. Any section may be null.
 */
namespace RCMSPP.SyncAccountData.API
{
    public class UserData
    {
        public DisplayInfo? Display { get; set; }
        public VerifyInfo? Verify { get; set; }
        public MobileInfo? Commobile { get; set; }
        public EmailInfo? Comemail { get; set; }
        public AddressInfo? Address { get; set; }
    }
    public class DisplayInfo
    {
        public string? Lastname { get; set; }

        public string? Firstname { get; set; }

        public string? RPLastname { get; set; }

        public string? RPFirstname { get; set; }

        public string? HomePhone { get; set; }

        /// <summary>
        /// Can hold several numbers, unlike MobileInfo, which pairs one number with its OptOut
        /// text.
        /// </summary>
        public List<string>? Mobile { get; set; }

        public List<string>? Email { get; set; }
    }
    public class VerifyInfo
    {
        public string? Dob { get; set; }
    }
    public class MobileInfo
    {
        public string? Mobile { get; set; }

        public string? OptOut { get; set; }
    }
    public class EmailInfo
    {
        public string? Email { get; set; }

        public string? OptOut { get; set; }
    }
    public class AddressInfo
    {
    }
}
