/*
 * Provides the date and time the service started.
 */
using System;

namespace RENBEBEX.MPService.Interfaces.Services.Configuration;

public interface IUptimeService
{
    DateTime StartDate { get; }
}
