// Stand-in for the token library ComsignTrustLib.dll, which can't be had here. It holds only what
// ComSignService reaches by reflection. The real library is licence-gated and the licence stays in
// force: no licence is ever accepted, so nothing is signed.
namespace ComsignTrustLib
{
    public enum Result
    {
        SUCCESS,
        LICENSE_NOT_VALID,
        NOT_LICENSED
    }

    public class Signer
    {
        public Result Init()
        {
            return Result.SUCCESS;
        }

        public Result CheckAutomationLicense()
        {
            return Result.NOT_LICENSED;
        }

        public Result SetLicense(string licenceText)
        {
            return Result.LICENSE_NOT_VALID;
        }

        public Result SignPDF_ID(byte[] pdf, string signerID, string signatureLineLeftInch, string signatureLineBottomInch,
            string signatureLineHeightInch, string signatureLineRightInch, string logoBase64, string signaturePos,
            string targetPage, string tokenPIN, string logPath, ref byte[] signedPdf)
        {
            return Result.NOT_LICENSED;
        }
    }
}
