// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The database schema helper the report designer keeps (its callers use no member of it).
namespace DevExpress.XtraDataAccess.UI.Native
{
    public interface IDbSchemaHelper { }

    public class DbSchemaHelperEx : IDbSchemaHelper { }
}
