namespace CV.Core.Enums
{
    /// <summary>
    /// Listado
    /// 
    /// Que clase de listado
    /// </summary>
    public enum Listado
    {
        CargoTipo = 1,
        CargoConcepto = 2,
        Parametro = 3,
        FormaDePago = 4,
        Ciudad = 5,
        Estado = 6,
        EnfermedadesHeredoFamiliar = 7,
        EnfermedadesFamiliar = 8,
        Empresa = 9,
        TipoConsulta = 10,
        LugarRemision = 11,
        ViaAdministracion = 12,

        // Nombres con que el codigo pide los mismos listados
        ListadoCargoTipo = CargoTipo,
        FormaPago = FormaDePago,
        Citiudades = Ciudad,
        Estados = Estado,
        Companias = Empresa,
        ListadoFamiliarHeredo = EnfermedadesHeredoFamiliar,
        ListadoFamiliarAntecedente = EnfermedadesFamiliar,
        TiposConsultas = TipoConsulta
    }
}
