/*
 * Status checks that can be run, from the Excel directory to register access.
 */
namespace RENBEBEX.BOL.Domain.Enums.Infrastructure;

public enum StatusCheck
{
    None,
    TestExcelDirectory,
    TestGatewayDatabase,
    TestDataDatabase,
    TestUserAccounts,
    TestMappingServices,
    TestRegisterAccess
}
