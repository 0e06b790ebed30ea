/*
 * Chooses between no authentication (0) and plain-text authentication (1).
 */
namespace RENBEBEX.BOL.Enums {
    public enum EmailAuthenticationType {
        None = 0,
        PlainText = 1
    }
}
