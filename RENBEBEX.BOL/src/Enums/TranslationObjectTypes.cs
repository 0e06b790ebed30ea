/*
 * Has a single member, CoreObject, numbered 1; the default value 0 has no name.
 */
namespace RENBEBEX.BOL.Enums {
    public enum TranslationObjectTypes {        
        CoreObject = 1
    }
}
