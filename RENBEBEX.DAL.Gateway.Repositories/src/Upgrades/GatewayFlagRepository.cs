using RENBEBEX.BOL.Domain.Enums.Upgrades;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Upgrades;
using RENBEBEX.DAL.Gateway.Entities.Upgrades;

namespace RENBEBEX.DAL.Gateway.Repositories.Upgrades;

/// <summary>
/// Stores upgrade flags as byte-keyed rows. Each enum value is cast to a byte to form the FlagID.
/// </summary>
public class GatewayFlagRepository : BaseRepository, IGatewayFlagRepository
{
    public GatewayFlagRepository(Lazy<GatewayContext> lazyContext) : base(lazyContext)
    {
    }

    /// <summary>
    ///     Determine if a <see cref="GatewayFlag" /> exists.
    /// </summary>
    /// <param name="flag">The <see cref="GatewayFlag" />.</param>
    public bool FlagExists(GatewayFlag flag)
    {
        var flagId = (byte)flag;

        return Context.tblGatewayFlags.Any(f => f.FlagID == flagId);
    }

    /// <summary>
    ///     Get the <see cref="GatewayFlag" /> value.
    /// </summary>
    /// <param name="flag">The <see cref="GatewayFlag" /> to retrieve.</param>
    /// <returns>The <see cref="GatewayFlag" /> value.</returns>
    public int GetValue(GatewayFlag flag)
    {
        var flagId = (byte)flag;

        var result = Context.tblGatewayFlags.FirstOrDefault(f => f.FlagID == flagId);

        // An absent flag reads as 0, so callers cannot tell a missing flag from one stored as 0.
        if (result == null) return 0;

        return result.ValueID;
    }

    /// <summary>
    ///     Adds a <see cref="GatewayFlag" />
    /// </summary>
    /// <param name="flag">
    ///     <see cref="GatewayFlag" />
    /// </param>
    /// <param name="value">
    ///     <see cref="byte" />
    /// </param>
    public void Add(GatewayFlag flag, byte value)
    {
        var gatewayFlag = new tblGatewayFlag();
        gatewayFlag.FlagID = (byte)flag;
        gatewayFlag.ValueID = value;

        Context.tblGatewayFlags.Add(gatewayFlag);
        // Saves immediately. Adding a flag that already exists is left to the database, so use
        // AddOrUpdate when the flag may already be present.
        Context.SaveChanges();
    }

    /// <summary>
    ///     Updates a <see cref="GatewayFlag" />
    /// </summary>
    /// <param name="flag">
    ///     <see cref="GatewayFlag" />
    /// </param>
    /// <param name="value">
    ///     <see cref="byte" />
    /// </param>
    public void Update(GatewayFlag flag, byte value)
    {
        var flagId = (byte)flag;

        var result = Context.tblGatewayFlags.FirstOrDefault(x => x.FlagID == flagId);

        // If the flag is absent, nothing is added and SaveChanges runs with no pending change.
        if (result != null) result.ValueID = value;

        Context.SaveChanges();
    }

    /// <summary>
    ///     Determines if a add or update is required.
    /// </summary>
    /// <param name="flag">
    ///     <see cref="GatewayFlag" />
    /// </param>
    public void AddOrUpdate(GatewayFlag flag, byte value)
    {
        // Check-then-act across two queries. Another writer could insert the same flag between the
        // check and the Add.
        if (FlagExists(flag))
        {
            Update(flag, value);
            return;
        }

        Add(flag, value);
    }
}
