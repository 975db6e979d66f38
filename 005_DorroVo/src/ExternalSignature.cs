using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using Net.Pkcs11Interop.Common;
using Net.Pkcs11Interop.HighLevelAPI;

namespace DorroVo
{
    /// <summary>
    /// The smart cards reached through one PKCS#11 module: the cards inserted, the certificates on a
    /// card and its serial number. The certificate to sign with is kept in PKCS11SignatureCertificate.
    /// </summary>
    public class ExternalSignature
    {
        private static readonly Pkcs11InteropFactories Factories = new Pkcs11InteropFactories();

        private readonly string modulePath;
        private readonly string pin;
        private readonly string tokenSerial;

        public X509Certificate2 PKCS11SignatureCertificate { get; set; }

        public ExternalSignature(string modulePath) : this(modulePath, "", "")
        {
        }

        /// <summary>
        /// An empty token serial means the first card.
        /// </summary>
        public ExternalSignature(string modulePath, string pin, string tokenSerial)
        {
            this.modulePath = modulePath;
            this.pin = pin;
            this.tokenSerial = tokenSerial;
        }

        /// <summary>
        /// One SmartCard for each certificate on each initialised token the module sees.
        /// </summary>
        public List<SmartCard> GetSmartCards(string module)
        {
            var cards = new List<SmartCard>();
            using (IPkcs11Library library = Load(module))
            {
                foreach (ISlot slot in library.GetSlotList(SlotsType.WithTokenPresent))
                {
                    ITokenInfo token = slot.GetTokenInfo();
                    if (!token.TokenFlags.TokenInitialized)
                        continue;
                    ISlotInfo slotInfo = slot.GetSlotInfo();
                    using (ISession session = slot.OpenSession(SessionType.ReadOnly))
                    {
                        foreach (X509Certificate2 cert in ReadCertificates(session))
                        {
                            cards.Add(new SmartCard
                            {
                                SlotDescription = slotInfo.SlotDescription,
                                ManufacturerID = token.ManufacturerId,
                                Model = token.Model,
                                TokenLabel = token.Label,
                                TokenSerial = token.SerialNumber,
                                IssuerOrganization = Organization(cert.IssuerName),
                                IssuerName = cert.GetNameInfo(X509NameType.SimpleName, true),
                                SerialNumber = cert.SerialNumber,
                                SubjectOrganization = Organization(cert.SubjectName),
                                SubjectName = cert.GetNameInfo(X509NameType.SimpleName, false),
                                ValidFrom = cert.NotBefore.ToString(),
                                ValidTo = cert.NotAfter.ToString(),
                                CardType = Path.GetFileNameWithoutExtension(module)
                            });
                        }
                    }
                }
            }
            return cards;
        }

        /// <summary>
        /// The certificates on the card, read after logging in with the PIN; a wrong PIN throws.
        /// </summary>
        public List<X509Certificate2> GetCertificatesFromSmartCard()
        {
            using (IPkcs11Library library = Load(modulePath))
            using (ISession session = Token(library, tokenSerial).OpenSession(SessionType.ReadOnly))
            {
                session.Login(CKU.CKU_USER, pin);
                List<X509Certificate2> certificates = ReadCertificates(session);
                session.Logout();
                return certificates;
            }
        }

        /// <summary>
        /// The serial number of the card of that serial (the first card when empty), after logging
        /// in with the PIN.
        /// </summary>
        public string GetSerialNumber(string pin, string sn)
        {
            using (IPkcs11Library library = Load(modulePath))
            {
                ISlot slot = Token(library, sn);
                using (ISession session = slot.OpenSession(SessionType.ReadOnly))
                {
                    session.Login(CKU.CKU_USER, pin);
                    session.Logout();
                }
                return slot.GetTokenInfo().SerialNumber;
            }
        }

        private static IPkcs11Library Load(string module)
        {
            return Factories.Pkcs11LibraryFactory.LoadPkcs11Library(Factories, module, AppType.MultiThreaded);
        }

        private static ISlot Token(IPkcs11Library library, string serial)
        {
            return library.GetSlotList(SlotsType.WithTokenPresent).First(slot =>
            {
                ITokenInfo token = slot.GetTokenInfo();
                return token.TokenFlags.TokenInitialized && (serial == "" || token.SerialNumber == serial);
            });
        }

        private static List<X509Certificate2> ReadCertificates(ISession session)
        {
            var template = new List<IObjectAttribute> { Factories.ObjectAttributeFactory.Create(CKA.CKA_CLASS, CKO.CKO_CERTIFICATE) };
            return session.FindAllObjects(template)
                .Select(handle => new X509Certificate2(session.GetAttributeValue(handle, new List<CKA> { CKA.CKA_VALUE })[0].GetValueAsByteArray()))
                .ToList();
        }

        private static string Organization(X500DistinguishedName name)
        {
            string line = name.Decode(X500DistinguishedNameFlags.UseNewLines).Split('\n').Select(l => l.Trim()).FirstOrDefault(l => l.StartsWith("O="));
            return line == null ? "" : line.Substring(2);
        }
    }
}
