/*
 * The tests build the e-mail sender's internal DataAccess by reflection from a dictionary of
 * connection arguments and read its private connection string. They check that Windows
 * authentication needs no user or password, that a SQL login takes user and password, and that a
 * missing password throws.
 */
using System.Reflection;
using Xunit;

namespace RENBEBEX.Tests.MP5Email;

/// <summary>
/// The connection arguments (/SERVER= /DATABASE= /USER= /PASSWORD= or /WINAUTH) as DataAccess takes them;
/// the e-mail sender's classes are internal, so they are reached through its assembly.
/// </summary>
public class DataAccessTests
{
    /// <summary>
    /// The sender's assembly is loaded by name once and reused for every test.
    /// </summary>
    private static readonly Assembly MP5Email = Assembly.Load("RENBEBEX.MP5Email");

    private static string ConnectionString(IDictionary<string, string> arguments)
    {
        object db;
        try
        {
            // Reflection wraps any exception the constructor throws in TargetInvocationException.
            db = Activator.CreateInstance(MP5Email.GetType("RENBEBEX.MP5Email.DataAccess"), arguments);
        }
        catch (TargetInvocationException ex)
        {
            // Unwrapping lets a test assert the constructor's own exception type, such as
            // KeyNotFoundException.
            throw ex.InnerException;
        }
        // The connection string is read from the private _connectionString field, since the class
        // exposes no accessor.
        return (string)db.GetType().GetField("_connectionString", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(db);
    }

    [Fact]
    public void WinAuth_NeedsNoUserOrPassword()
    {
        string connectionString = ConnectionString(new Dictionary<string, string> { ["SERVER"] = "localhost", ["DATABASE"] = "RENBEBEX", ["WINAUTH"] = "true" });

        Assert.Contains("Integrated Security=True", connectionString);
        // With WINAUTH no User ID is added, so none is needed.
        Assert.DoesNotContain("User ID", connectionString);
    }

    [Fact]
    public void SqlLogin_TakesUserAndPassword()
    {
        string connectionString = ConnectionString(new Dictionary<string, string> { ["SERVER"] = "localhost", ["DATABASE"] = "RENBEBEX", ["USER"] = "sa", ["PASSWORD"] = "pw" });

        Assert.Contains("Data Source=localhost", connectionString);
        Assert.Contains("Initial Catalog=RENBEBEX", connectionString);
        Assert.Contains("User ID=sa", connectionString);
        Assert.Contains("Integrated Security=False", connectionString);
    }

    [Fact]
    public void SqlLogin_WithoutPassword_Throws()
    {
        // USER without PASSWORD throws KeyNotFoundException, so a SQL login must supply both.
        Assert.Throws<KeyNotFoundException>(() => ConnectionString(new Dictionary<string, string> { ["SERVER"] = "localhost", ["DATABASE"] = "RENBEBEX", ["USER"] = "sa" }));
    }
}
