/*
 * Reads the XML charges file named by the first argument and the JSON user file named by the
 * second, then prints the charges and the user's display mobiles and emails as indented JSON; any
 * exception prints a Failed response and exits 1.
 */
using System.Text.Json;
using System.Xml.Serialization;
using RCMSPP.SyncAccountData.API;

var indented = new JsonSerializerOptions { WriteIndented = true };
try
{
    using var reader = File.OpenRead(args[0]);
    var charges = (AccountCharges)new XmlSerializer(typeof(AccountCharges)).Deserialize(reader)!;
    var user = JsonSerializer.Deserialize<UserData>(File.ReadAllText(args[1]))!;

    var details = new Accountdetails();
    // A missing Display or list adds nothing instead of throwing.
    details.MobileList.AddRange(user.Display?.Mobile ?? new List<string>());
    details.EmailList.AddRange(user.Display?.Email ?? new List<string>());

    Console.WriteLine(JsonSerializer.Serialize(charges, indented));
    Console.WriteLine(JsonSerializer.Serialize(details, indented));
    return 0;
}
catch (Exception ex)
{
    Console.WriteLine(JsonSerializer.Serialize(new ApiResponse { Status = "Failed", ErrorMessage = ex.Message }, indented));
    return 1;
}
