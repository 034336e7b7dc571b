/*
 * CV.Interface.Misc: Services/Reports/DevExpress/DataSourceProviders/CargosPorDiaDataSourceProvider
 * imports this namespace; no type of it is used there.
 */
namespace CV.Interface.Misc
{
}
