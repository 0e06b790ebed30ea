/*
 * Plain holder for three text forms of one option: default, local and plural.
 */
namespace RENBEBEX.BOL.ClientData;
public class MP5Option
{
    public string sDefault;
    public string sLocal;
    public string sPlural;
}
