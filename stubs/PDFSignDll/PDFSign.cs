// Stand-in for the PDF signing library PDFSignDll, which can't be had here. It holds only what
// ProxiesApp calls and hands the work on to PDFsharp. The smart card is a device: here a card is a
// folder, named by the environment variable PDFSIGN_CARDS, of PFX files, one for each card
// certificate, named by the certificate's thumbprint and opened with the card's PIN.
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Annotations;
using PdfSharp.Pdf.IO;
using PdfSharp.Pdf.Signatures;
using PdfSharp.Snippets.Font;

namespace PDFSignDll
{
    public enum DigitalCertificateSearchCriteria { SignByName }

    public enum DigitalCertificateScope { CurrentUser }

    public enum SignatureImageType { BelowText, LeftOfText, RightOfText }

    public enum TextDirection { Horizontal, RightTopLeftBottom }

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

    public class PDFSign : IAnnotationAppearanceHandler
    {
        /// <summary>
        /// The card refused the PIN.
        /// </summary>
        private const int SCARD_W_WRONG_CHV = unchecked((int)0x8010006B);

        /// <summary>
        /// No card holds the certificate.
        /// </summary>
        private const int NO_CARD = unchecked((int)0x8007054B);

        private PdfDocument document;

        static PDFSign()
        {
            GlobalFontSettings.FontResolver = new FailsafeFontResolver();
        }

        public DocumentProperties DocumentProperties { get; private set; }
        public X509Certificate2 DigitalSignatureCertificate { get; set; }
        public string SmartCardPIN { get; set; }
        public string SigningReason { get; set; }
        public string SigningLocation { get; set; }
        public string SignerContactInformation { get; set; }
        public bool VisibleSignature { get; set; }
        public int SignaturePage { get; set; } = 1;
        public bool SignatureToAllPages { get; set; }

        /// <summary>
        /// X from the left and Y from the bottom of the page, in points.
        /// </summary>
        public Rectangle SignaturePosition { get; set; }
        public string SignatureText { get; set; }
        public TextDirection TextDirection { get; set; }
        public byte[] SignatureImage { get; set; }
        public SignatureImageType SignatureImagePosition { get; set; }

        public void LoadPDFDocument(byte[] pdf)
        {
            document = PdfReader.Open(new MemoryStream(pdf), PdfDocumentOpenMode.Modify);
            DocumentProperties = new DocumentProperties(document);
        }

        /// <summary>
        /// Opens a PFX file's bytes with its password.
        /// </summary>
        public X509Certificate2 LoadCertificate(byte[] pfx, string password)
        {
            return new X509Certificate2(pfx, password);
        }

        /// <summary>
        /// Finds the certificate by subject name in the CurrentUser "My" store.
        /// </summary>
        public X509Certificate2 LoadCertificate(bool askUser, DigitalCertificateSearchCriteria criteria, string name, DigitalCertificateScope scope, bool useCache = false)
        {
            var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            try
            {
                X509Certificate2Collection found = store.Certificates.Find(X509FindType.FindBySubjectName, name, false);
                if (found.Count == 0)
                    throw new CryptographicException("No certificate named " + name + " was found");
                return found[0];
            }
            finally
            {
                store.Close();
            }
        }

        /// <summary>
        /// Signs the loaded document and returns the signed PDF's bytes. A certificate with no key
        /// of its own is signed with by its card, opened with SmartCardPIN.
        /// </summary>
        public byte[] ApplyDigitalSignature()
        {
            X509Certificate2 certificate = DigitalSignatureCertificate.HasPrivateKey ? DigitalSignatureCertificate : CardCertificate();
            Rectangle r = SignaturePosition;
            // The signature field stands on the first page when it goes to all pages; the others
            // get the same appearance drawn onto the page.
            for (int i = 1; VisibleSignature && SignatureToAllPages && i < document.PageCount; i++)
            {
                using (XGraphics gfx = XGraphics.FromPdfPage(document.Pages[i]))
                    Draw(gfx, new XRect(r.X, document.Pages[i].Height.Point - r.Y - r.Height, r.Width, r.Height));
            }
            var options = new DigitalSignatureOptions
            {
                Reason = SigningReason,
                Location = SigningLocation,
                ContactInfo = SignerContactInformation,
                Rectangle = VisibleSignature ? new XRect(r.X, r.Y, r.Width, r.Height) : new XRect(),
                AppearanceHandler = VisibleSignature ? this : null,
                PageIndex = SignatureToAllPages ? 0 : SignaturePage - 1
            };
            DigitalSignatureHandler.ForDocument(document, new PdfSharpDefaultSigner(certificate, PdfMessageDigestType.SHA256), options);
            var output = new MemoryStream();
            document.Save(output);
            return output.ToArray();
        }

        private X509Certificate2 CardCertificate()
        {
            string card = Path.Combine(Environment.GetEnvironmentVariable("PDFSIGN_CARDS") ?? "", DigitalSignatureCertificate.Thumbprint + ".pfx");
            if (!File.Exists(card))
                throw new COMException("No smart card holds the certificate " + DigitalSignatureCertificate.Subject, NO_CARD);
            try
            {
                return new X509Certificate2(card, SmartCardPIN);
            }
            catch (CryptographicException)
            {
                throw new COMException("The smart card refused the PIN", SCARD_W_WRONG_CHV);
            }
        }

        /// <summary>
        /// Draws the signature field's appearance, whose origin is the field's corner.
        /// </summary>
        public void DrawAppearance(XGraphics gfx, XRect rect)
        {
            Draw(gfx, new XRect(0, 0, rect.Width, rect.Height));
        }

        /// <summary>
        /// Draws the image and the text lines into the box, the image below, left or right of the
        /// text; with RightTopLeftBottom the lines run down from the top, the first at the right.
        /// </summary>
        private void Draw(XGraphics gfx, XRect rect)
        {
            XRect textBox = rect;
            if (SignatureImage != null)
            {
                XRect imageBox;
                double halfWidth = rect.Width / 2, halfHeight = rect.Height / 2;
                switch (SignatureImagePosition)
                {
                    case SignatureImageType.BelowText:
                        textBox = new XRect(rect.X, rect.Y, rect.Width, halfHeight);
                        imageBox = new XRect(rect.X, rect.Y + halfHeight, rect.Width, halfHeight);
                        break;
                    case SignatureImageType.LeftOfText:
                        imageBox = new XRect(rect.X, rect.Y, halfWidth, rect.Height);
                        textBox = new XRect(rect.X + halfWidth, rect.Y, halfWidth, rect.Height);
                        break;
                    default:
                        textBox = new XRect(rect.X, rect.Y, halfWidth, rect.Height);
                        imageBox = new XRect(rect.X + halfWidth, rect.Y, halfWidth, rect.Height);
                        break;
                }
                using (XImage image = XImage.FromStream(new MemoryStream(SignatureImage)))
                    gfx.DrawImage(image, imageBox);
            }

            string[] lines = (SignatureText ?? "").Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            if (lines.Length == 0)
                return;
            gfx.Save();
            if (TextDirection == TextDirection.RightTopLeftBottom)
            {
                gfx.TranslateTransform(textBox.Right, textBox.Top);
                gfx.RotateTransform(90);
                textBox = new XRect(0, 0, textBox.Height, textBox.Width);
            }
            else
                gfx.TranslateTransform(textBox.X, textBox.Y);
            double lineHeight = textBox.Height / lines.Length;
            var font = new XFont("Arial", Math.Min(10, lineHeight / 1.2));
            for (int i = 0; i < lines.Length; i++)
                gfx.DrawString(lines[i], font, XBrushes.Black, new XRect(0, i * lineHeight, textBox.Width, lineHeight), XStringFormats.TopLeft);
            gfx.Restore();
        }
    }
}
