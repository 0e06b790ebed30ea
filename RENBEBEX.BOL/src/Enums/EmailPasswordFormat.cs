/*
 * Marks a stored password as clear text (0, the default) or AES-encrypted (1).
 */
namespace RENBEBEX.BOL.Enums {
    public enum EmailPasswordFormat {
        ClearText = 0,
        AESEncrypted = 1
    }
}
