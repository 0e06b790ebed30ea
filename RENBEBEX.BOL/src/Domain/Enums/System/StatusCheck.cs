/*
 * Names the system status tests; None comes first and takes the value 0.
 */
namespace RENBEBEX.BOL.Domain.Enums.System
{
    public enum StatusCheck
    {
        None,
        TestExcelDirectory,
        TestGatewayDatabase,
        TestDataDatabase,
        TestUserAccounts,
    }
}
