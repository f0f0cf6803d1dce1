namespace Cydezo.Tests;

/// <summary>Reads and writes records with System.Text.Json's default options, as a caller does.</summary>
internal static class Json
{
    public static T Read<T>(string json) => JsonSerializer.Deserialize<T>(json)!;

    public static string Write<T>(T value) => JsonSerializer.Serialize(value);

    /// <summary>Text of a sample response in data/, as the service sends it.</summary>
    public static string Data(string name) =>
        File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data", name));
}
