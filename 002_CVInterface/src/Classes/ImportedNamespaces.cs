/*
 * Namespaces that files of this program import (Classes/Functions.cs: CV.Data.Setup,
 * Controls/Pacientes/CtrlConsultas.cs: CV.Core.Helper, Wizards/FrmUpgradeWizard.cs:
 * CV.Core.Extensions) but from which they use no type; declared here so the imports resolve.
 */
namespace CV.Data.Setup
{
}

namespace CV.Core.Helper
{
}

namespace CV.Core.Extensions
{
}
