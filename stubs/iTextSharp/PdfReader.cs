// Stand-in for iTextSharp 5's PdfReader (not served by the package registry here): the members
// the program calls, handing on to PdfPig to open the PDF and check its password.
using System;
using System.IO;
using System.Text;
using iTextSharp.text.exceptions;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Exceptions;

namespace iTextSharp.text.exceptions
{
    public class InvalidPdfException : IOException
    {
        public InvalidPdfException(string message, Exception inner) : base(message, inner) { }
    }

    public class BadPasswordException : IOException
    {
        public BadPasswordException(string message, Exception inner) : base(message, inner) { }
    }
}

namespace iTextSharp.text.pdf
{
    public class PdfReader : IDisposable
    {
        /// <summary>Kept for the callers; owner-password restrictions never stop PdfPig from reading.</summary>
        public static bool unethicalreading;

        private PdfDocument document;

        public PdfReader(string filename)
        {
            document = Open(() => PdfDocument.Open(filename));
        }

        public PdfReader(byte[] pdfIn, byte[] ownerPassword)
        {
            ParsingOptions options = new ParsingOptions { Password = Encoding.ASCII.GetString(ownerPassword ?? new byte[0]) };
            document = Open(() => PdfDocument.Open(pdfIn, options));
        }

        private static PdfDocument Open(Func<PdfDocument> open)
        {
            try
            {
                return open();
            }
            catch (PdfDocumentEncryptedException ex)
            {
                throw new BadPasswordException("Bad user password", ex);
            }
            catch (Exception ex)
            {
                throw new InvalidPdfException("PDF header signature not found or file unreadable.", ex);
            }
        }

        public void Dispose()
        {
            document.Dispose();
        }
    }
}
