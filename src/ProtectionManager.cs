/*
 * Turns text into a hex string with the Encryption helper's Rijndael cipher, and turns it back
 * again. Crypt and DeCrypt pass the instance's own passphrase to Encrypt and Decrypt, which take
 * any passphrase by ref.
 */
namespace Galviren {
  public class ProtectionManager {
    // Create key
    private string _a03 = "C";
    private string _a07 = "S";
    private string _a08 = "E";
    private string _a10 = "Y";
    private string _a13 = "0";
    private string _a18 = "E";
    private string _a22 = "_";
    private string _a34 = "R";
    private string _a41 = "_";
    private string _a65 = "T";
    private string _a80 = "K";
    private string _a99 = "E";
    private string _a123 = "0";
    private string galviren = "galviren";

    /// <summary>
    /// Joins the one-letter fields in this fixed order, which replaces the passphrase's initial
    /// value.
    /// </summary>
    public ProtectionManager() { galviren = _a07 + _a18 + _a03 + _a34 + _a08 + _a65 + _a22 + _a80 + _a99 + _a10 + _a41 + _a123 + _a13; }

    public string Crypt(string sText) { return Encrypt(ref galviren, sText); }

    public string DeCrypt(string sText) { return Decrypt(ref galviren, sText); }

    public string Encrypt(ref string pPassPhrase, string pTextToEncrypt) {
      if (string.IsNullOrEmpty(pTextToEncrypt)) { return pTextToEncrypt; }

      // The passphrase is passed by ref, so the caller's variable is also cut to 16 characters.
      // After one Crypt call, DeCrypt sees the shorter value too.
      if (pPassPhrase.Length > 16) { pPassPhrase = pPassPhrase.Substring(0, 16); }

      // Input made only of whitespace gives an empty string, not ciphertext.
      if (pTextToEncrypt.Trim().Length == 0) { return string.Empty; }

      Encryption.Data d = new Encryption.Data(pPassPhrase);
      Encryption.Symmetric symmetric = new Encryption.Symmetric(Encryption.Symmetric.Provider.Rijndael, true);
      return symmetric.Encrypt(new Encryption.Data(pTextToEncrypt), d).ToHex();
    }

    public string Decrypt(ref string pPassPhrase, string pHexStream) {
      if (string.IsNullOrEmpty(pHexStream)) { return pHexStream; }
      try {
        Encryption.Symmetric reference = new Encryption.Symmetric(Encryption.Symmetric.Provider.Rijndael, true);
        Encryption.Data d1 = new Encryption.Data();
        d1.Hex = pHexStream;
        return reference.Decrypt(d1, new Encryption.Data(pPassPhrase)).Text;
      }
      catch { return null; }
    }
  }
}
