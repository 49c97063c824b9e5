/*
 * Unit tests that fix how the account models map to XML and JSON: charges documents read through
 * XmlSerializer, account details and API responses written with System.Text.Json, and user data
 * read from JSON. Each test builds its input inline and checks the resulting object or JSON text
 * directly.
 */
using System.Text.Json;
using System.Xml.Serialization;
using RCMSPP.SyncAccountData.API;
using Xunit;

namespace RCMSPP.SyncAccountData.API.Tests
{
    public class ModelTests
    {
        /// <summary>
        /// Deserializes a charges XML string whose root element is Charges; a malformed value
        /// surfaces as the serializer's exception.
        /// </summary>
        private static AccountCharges ReadCharges(string xml)
        {
            using var reader = new StringReader(xml);
            return (AccountCharges)new XmlSerializer(typeof(AccountCharges)).Deserialize(reader)!;
        }

        [Fact]
        public void ReadsChargesDocument()
        {
            var charges = ReadCharges(
                "<Charges Discount=\"15\">" +
                "<AC PrimaryAccount=\"1001\" DebtorNumber=\"77\" ClientRef=\"R1\" Name=\"Ann\" Totalcharges=\"120.50\"/>" +
                "<AC PrimaryAccount=\"1002\" DebtorNumber=\"78\" ClientCode=\"C2\" CurrentBalance=\"3.25\"/>" +
                "</Charges>");

            // Discount, Totalcharges and CurrentBalance stay as the attribute text, so "120.50"
            // keeps its trailing zero, while account and debtor numbers parse to integers.
            Assert.Equal("15", charges.Discount);
            Assert.Equal(2, charges.AC!.Count);
            Assert.Equal(1001, charges.AC[0].PrimaryAccount);
            Assert.Equal(77, charges.AC[0].DebtorNumber);
            Assert.Equal("R1", charges.AC[0].ClientRef);
            Assert.Equal("Ann", charges.AC[0].Name);
            Assert.Equal("120.50", charges.AC[0].Totalcharges);
            Assert.Equal(1002, charges.AC[1].PrimaryAccount);
            Assert.Equal("C2", charges.AC[1].ClientCode);
            Assert.Equal("3.25", charges.AC[1].CurrentBalance);
        }

        [Fact]
        public void ChargesDocumentRules()
        {
            // Absent numeric attributes default to 0, and text attributes keep any content, even
            // when it is empty or non-numeric.
            var charge = ReadCharges("<Charges><AC ClientRef=\"R\" Totalcharges=\"\" InsPymtRec=\"n/a\"/></Charges>").AC![0];
            Assert.Equal(0, charge.PrimaryAccount);
            Assert.Equal(0, charge.DebtorNumber);
            Assert.Equal("", charge.Totalcharges);
            Assert.Equal("n/a", charge.InsPymtRec);

            // XmlSerializer wraps the failed integer parse of "x" in an InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => ReadCharges("<Charges><AC PrimaryAccount=\"x\"/></Charges>"));

            var empty = ReadCharges("<Charges Discount=\"10\"/>");
            Assert.Equal("10", empty.Discount);
            // A Charges element with no AC children still yields an empty, non-null list.
            Assert.Empty(empty.AC!);
        }

        [Fact]
        public void AssemblesAccountDetails()
        {
            var details = new Accountdetails();
            details.ChargeList.Add(new ChargeData { PrimaryAccount = 5, Totalcharges = 12.5m });
            details.MobileList.Add("0400000000");

            // Round-trips through JSON text so the checks see exactly what a caller would receive.
            using var json = JsonDocument.Parse(JsonSerializer.Serialize(details));
            var root = json.RootElement;
            Assert.Equal(12.5m, root.GetProperty("ChargeList")[0].GetProperty("Totalcharges").GetDecimal());
            Assert.Equal("0400000000", root.GetProperty("MobileList")[0].GetString());
            // Collections and nested objects that were never touched serialize as empty arrays and
            // objects, not null, and the discount percentage defaults to the string "0".
            Assert.Equal(0, root.GetProperty("EmailList").GetArrayLength());
            Assert.Equal(0, root.GetProperty("SPList").GetArrayLength());
            Assert.Equal(JsonValueKind.Object, root.GetProperty("AccountRecord").ValueKind);
            Assert.Equal(JsonValueKind.Object, root.GetProperty("NextSchedule").ValueKind);
            Assert.Equal("0", root.GetProperty("Discount").GetProperty("DiscPercentage").GetString());
        }

        [Fact]
        public void ReadsUserData()
        {
            var user = JsonSerializer.Deserialize<UserData>(
                "{\"Display\":{\"Lastname\":\"Lee\",\"Mobile\":[\"0411\",\"0422\"]},\"Commobile\":{\"Mobile\":\"0411\",\"OptOut\":\"N\"}}")!;

            Assert.Equal("Lee", user.Display!.Lastname);
            Assert.Equal(new[] { "0411", "0422" }, user.Display.Mobile);
            Assert.Null(user.Display.Email);
            Assert.Equal("N", user.Commobile!.OptOut);
            // Sections missing from the JSON stay null, as does Email inside a Display that is
            // present.
            Assert.Null(user.Verify);
            Assert.Null(user.Comemail);
            Assert.Null(user.Address);
        }

        [Fact]
        public void ReportsOutcomeWithErrorOfAnyShape()
        {
            var response = new ApiResponse { Status = "Failed", ErrorMessage = new { Code = 4, Fields = new[] { "Dob" } } };

            // ErrorMessage accepts an anonymous object and writes it as nested JSON, and only
            // Status and ErrorMessage appear in the output.
            Assert.Equal("{\"Status\":\"Failed\",\"ErrorMessage\":{\"Code\":4,\"Fields\":[\"Dob\"]}}", JsonSerializer.Serialize(response));
        }
    }
}
