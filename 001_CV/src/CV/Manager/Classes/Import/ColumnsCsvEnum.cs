namespace CV.Manager.Classes.Import
{
    /// <summary>
    /// Columnas del archivo CSV de pacientes, en el orden en que CtrlImportPacientes las espera; el
    /// nombre de cada miembro es el nombre de la columna en la tabla que lee el importador.
    /// </summary>
    public enum ColumnsCsvEnum
    {
        ExpedienteNo,
        Nombre,
        SegundoNombre,
        ApellidoPaterno,
        ApellidoMaterno,
        Direccion,
        Colonia,
        Ciudad,
        Estado,
        CodigoPostal,
        Telefono,
        FechaDeNacimiento,
        EstadoCivil,
        Peso,
        TipoDeSangre,
        Observaciones,
        Alergias,
        Antecedentes,
        Sintomas,
        Diagnostico,
        Medicamentos,
        EstudiosDeLaboratorio,
        FechaDeConsulta
    }
}
