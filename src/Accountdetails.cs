/*
 * Plain data containers for account information with no logic of their own. Accountdetails gathers
 * one account's charges, contact lists, scheduled payments, next schedule and discount data.
 * ApiResponse carries a status and an error value.
 */
namespace RCMSPP.SyncAccountData.API
{
    /// <summary>
    /// Every member starts as an empty list or a new instance. Callers can add to or read from them
    /// without a null check, unless someone assigns null.
    /// </summary>
    public class Accountdetails
    {
        public List<ChargeData> ChargeList { get; set; } = new List<ChargeData>();
        public AccountRecord AccountRecord { get; set; } = new AccountRecord();
        public List<string> MobileList { get; set; } = new List<string>();
        public List<string> EmailList { get; set; } = new List<string>();
        public List<ScheduledPayments> SPList { get; set; } = new List<ScheduledPayments>();
        public NextSchedule NextSchedule { get; set; } = new NextSchedule();
        public Discount Discount { get; set; } = new Discount();
    }

    /// <summary>
    /// Holds the same fields as AccountChargeList, but the amounts are decimal instead of text, and
    /// SourceSystem is added.
    /// </summary>
    public class ChargeData
    {
        public long PrimaryAccount { get; set; }
        public int SourceSystem { get; set; }
        public long DebtorNumber { get; set; }
        public string? ClientCode { get; set; }
        public string? ClientRef { get; set; }
        public string? RefGUID { get; set; }
        public string? Date { get; set; }
        public string? Name { get; set; }
        public decimal Totalcharges { get; set; }
        public decimal InsPymtRec { get; set; }
        public decimal PatPymtRec { get; set; }
        public decimal CurrentBalance { get; set; }
        public string? StatusCode { get; set; }
        public string? PlaceDate { get; set; }
    }

    public class MobileData
    {
        public string Mobile { get; set; }
    }

    public class EmailData
    {
        public string Email { get; set; }
    }

    public class NextSchedule
    {
        public string? PaymentAmount { get; set; }
        public string? PaymentStartDate { get; set; }
        public string? Terms { get; set; }
        public string? Frequency { get; set; }
        public string? FrequencyName { get; set; }
        public string CompletedPays { get; set; }
        public string NextPaymentAmount { get; set; }
    }

    public class Discount
    {
        public String DiscPatientFlag { get; set; }
        /// <summary>
        /// Defaults to the text "0" instead of null, so a Discount that is never filled in still
        /// reads as zero percent.
        /// </summary>
        public String DiscPercentage { get; set; } = "0";
        public String DiscMessage { get; set; }
    }

    public class ApiResponse
    {
        public string? Status { get; set; }
        /// <summary>
        /// Typed as object, so it can hold a message string or any richer error value.
        /// </summary>
        public object? ErrorMessage { get; set; }
    }

    public class AccountRecord
    {
    }

    public class ScheduledPayments
    {
    }

}
