/*
 * Renders one payment notice as a one-page PDF: six text lines are built from the data record,
 * drawn top to bottom, and the saved document is returned as bytes.
 */
using System.Globalization;
using PdfSharpCore.Drawing;
using PdfSharpCore.Pdf;

namespace BollettiniPA;

public static class BollettinoPA
{
    public static byte[] Create(BollettinoPAData d)
    {
        var doc = new PdfDocument();
        var gfx = XGraphics.FromPdfPage(doc.AddPage());
        var font = new XFont("DejaVu Sans", 12);
        var it = CultureInfo.GetCultureInfo("it-IT");
        // The amount uses Italian formatting, so 1234.5 becomes "1.234,50".
        string[] lines =
        [
            "AVVISO DI PAGAMENTO",
            $"Ente creditore: {d.EnteCreditore} (C.F. {d.CodiceFiscaleEnte})",
            $"Destinatario: {d.Destinatario} (C.F. {d.CodiceFiscaleDestinatario})",
            $"Oggetto: {d.Oggetto}",
            $"Importo: {d.Importo.ToString("N2", it)} euro - Scadenza: {d.Scadenza.ToString("dd/MM/yyyy", it)}",
            $"Codice avviso: {d.CodiceAvviso}",
        ];
        // Each line sits 24 points below the previous one, starting at y=60, so the sixth line
        // lands at 180.
        for (var i = 0; i < lines.Length; i++)
            gfx.DrawString(lines[i], font, XBrushes.Black, 50, 60 + i * 24);
        using var ms = new MemoryStream();
        doc.Save(ms);
        return ms.ToArray();
    }
}
