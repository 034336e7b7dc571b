/*
 * Abstract service for Log records, using ServiceBase behavior unchanged.
 */
using CV.Core.Entities;
using CV.Data.DataProvider;

namespace CV.Services.Interfaces
{
    public abstract class ILogService : ServiceBase<Log, LogDataProvider>
    {
    }
}
