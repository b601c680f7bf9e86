/*
 * Prints the parts that Utils parses from the URL argument, then what its JSON lookup and Base64
 * helpers return for the remaining arguments.
 */
#:project ../src
using Sylelia.AppSyncLite;

// Usage: dotnet run example/Example.cs -- <url> <json> <field>
var parts = Utils.ParseUrlParts(args[0]);
Console.WriteLine(parts.Host);
Console.WriteLine(parts.Path);
Console.WriteLine(parts.Service);
Console.WriteLine(parts.Region);
Console.WriteLine(Utils.GetValueFromJson(args[1], args[2]));
Console.WriteLine(Utils.Base64Encode(args[1]));
