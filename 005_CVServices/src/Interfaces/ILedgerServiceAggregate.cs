/*
 * Groups a ledger service and a paciente service as settable properties, so both can be passed as
 * one dependency.
 */
namespace CV.Services.Interfaces
{
    public interface ILedgerServiceAggregate
    {
        ILedgerService LedgerService { get; set; }
        IPacienteService PacienteService { get; set; }
    }
}
