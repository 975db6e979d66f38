// Stand-in for the PDF signing library SignLib, which can't be had here. It holds only what DorroVo
// calls and reads the PDF for real through PDFsharp. The real library is licence-gated by the serial
// number it is made with; this one knows no valid serial number, so it never signs.
using System;
using System.Drawing;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace SignLib
{
    public enum HashAlgorithm { SHA1, SHA256 }
}

namespace SignLib.Certificates
{
    public static class DigitalCertificate
    {
        /// <summary>
        /// The object that signs for certificates whose key stays on a device.
        /// </summary>
        public static object UseExternalSignatureProvider { get; set; }
    }
}

namespace SignLib.Pdf
{
    public enum SignatureImageType { ImageAndText, ImageWithNoText, ImageAsBackground }

    public enum TextDirection { LeftToRight, RightToLeft }

    public class DocumentProperties
    {
        private readonly PdfDocument document;

        internal DocumentProperties(PdfDocument document)
        {
            this.document = document;
        }

        public int NumberOfPages => document.PageCount;

        /// <summary>
        /// The width and height of a page, counted from 1, in points.
        /// </summary>
        public Point DocumentPageSize(int page)
        {
            PdfPage p = document.Pages[page - 1];
            return new Point((int)p.Width.Point, (int)p.Height.Point);
        }
    }

    public class PdfSignature
    {
        private readonly string serialNumber;

        public PdfSignature(string serialNumber)
        {
            this.serialNumber = serialNumber;
        }

        public DocumentProperties DocumentProperties { get; private set; }
        public SignLib.HashAlgorithm HashAlgorithm { get; set; }
        public X509Certificate2 DigitalSignatureCertificate { get; set; }
        public bool VisibleSignature { get; set; }
        public int SignaturePage { get; set; } = 1;
        public bool SignatureAppearsOnAllPages { get; set; }
        public Rectangle SignatureAdvancedPosition { get; set; }
        public string SigningReason { get; set; }
        public string SigningLocation { get; set; }
        public string SignatureText { get; set; }
        public TextDirection TextDirection { get; set; }
        public byte[] SignatureImage { get; set; }
        public SignatureImageType SignatureImageType { get; set; }

        public void LoadPdfDocument(string path)
        {
            DocumentProperties = new DocumentProperties(PdfReader.Open(File.OpenRead(path), PdfDocumentOpenMode.Import));
        }

        public byte[] ApplyDigitalSignature()
        {
            throw new InvalidOperationException("The serial number " + serialNumber + " is not valid: SignLib is not licensed");
        }
    }
}
