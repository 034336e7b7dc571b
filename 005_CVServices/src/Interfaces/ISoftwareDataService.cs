/*
 * Abstract get-and-save contract for Software records that does not derive from ServiceBase.
 */
using CV.Core.Entities;
using CV.Data.DataProvider;

namespace CV.Services.Interfaces
{
    public abstract class ISoftwareDataService
    {
        public abstract Software Get(int id);
        public abstract Software Save(Software software);
    }
}
