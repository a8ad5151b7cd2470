/*
 * Holds the fields of one payment notice, plus a fixed sample instance.
 */
namespace BollettiniPA;

public record BollettinoPAData(string EnteCreditore, string CodiceFiscaleEnte, string Destinatario,
    string CodiceFiscaleDestinatario, string Oggetto, decimal Importo, DateOnly Scadenza, string CodiceAvviso)
{
    /// <summary>
    /// The sample amount, 123.45, prints as "123,45".
    /// </summary>
    public static BollettinoPAData GetExample() => new("Comune di Esempio", "00000000000", "Mario Rossi",
        "RSSMRA80A01H501U", "TARI 2027", 123.45m, new DateOnly(2027, 1, 15), "301000000000000000");
}
