/*
 * Describes one navigation link: its address, text, disabled flag and client identifier.
 */
namespace RENBEBEX.BOL.ClientData;
public class NavigationLink
{
    public string url;
    public string linkText;
    public bool disabled;
    public string clientID;
}
