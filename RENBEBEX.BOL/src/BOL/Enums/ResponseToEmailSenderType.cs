/*
 * Three sender-response modes numbered from 1: None is 1, Always 2 and Whitelist 3.
 */
namespace BOL.Enums;

public enum ResponseToEmailSenderType
{
    None = 1,
    Always,
    Whitelist
}
