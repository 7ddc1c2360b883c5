/*
 * Declares a one-method contract that maps a QR code string to its decrypted string form.
 */
namespace FenmeFen.ReportReceive
{
    public interface IDecryptForQRCode
    {
        string DecryptCode(string pToDecrypt);
    }
}
