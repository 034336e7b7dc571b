/*
 * Carries out designer commands on character comb controls. Cell width, height and spacing are set
 * from the command parameter, and the two auto-size commands each flip one flag of CellSizeMode.
 * ModifiedPropertyName tells the base class which property a command changes, and
 * OnUpdateCommandCheck reports the checked state of the two auto-size toggles.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.Commands
{
	public class CharacterCombCommandExecutor : ControlCommandExecutor
	{
		public CharacterCombCommandExecutor(IDesignerHost designerHost)
			: base(designerHost)
		{
		}
		protected override string ModifiedPropertyName
		{
			get
			{
				if(cmdID == CharacterCombCommands.CellWidth)
					return "CellWidth";
				if(cmdID == CharacterCombCommands.CellHeight)
					return "CellHeight";
				// Both auto-size commands edit the same CellSizeMode property, so they share one
				// name.
				if(cmdID == CharacterCombCommands.CellAutoWidth || cmdID == CharacterCombCommands.CellAutoHeight)
					return "CellSizeMode";
				if(cmdID == CharacterCombCommands.CellHorizontalSpacing)
					return "CellHorizontalSpacing"; 
				if(cmdID == CharacterCombCommands.CellVerticalSpacing)
					return "CellVerticalSpacing";
				// Commands with no entry here yield an empty name.
				return string.Empty;
			}
		}
		public override bool OnUpdateCommandCheck(IComponent component, CommandID cmdID)
		{
			XRCharacterComb characterComb = component as XRCharacterComb;
			if(characterComb != null)
			{
				// Each check masks out a single bit, so AutoWidth reads as checked whether or not
				// AutoHeight is also set.
				if(cmdID == CharacterCombCommands.CellAutoWidth)
					return (characterComb.CellSizeMode & SizeMode.AutoWidth) > 0;
				if(cmdID == CharacterCombCommands.CellAutoHeight)
					return (characterComb.CellSizeMode & SizeMode.AutoHeight) > 0;
			}
			return false;
		}

		protected override void ModifyControl(XRControl xrControl)
		{
			XRCharacterComb characterComb = xrControl as XRCharacterComb;
			if(characterComb != null)
			{
				if(cmdID == CharacterCombCommands.CellWidth)
					characterComb.CellWidth = GetParameter<float>(characterComb.CellWidth);
				if(cmdID == CharacterCombCommands.CellHeight)
					characterComb.CellHeight = GetParameter<float>(characterComb.CellHeight);
				// XOR flips only the named bit: with CellSizeMode holding AutoWidth and
				// AutoHeight, CellAutoWidth leaves just AutoHeight, and running it again restores
				// both.
				if(cmdID == CharacterCombCommands.CellAutoWidth)
					characterComb.CellSizeMode ^= SizeMode.AutoWidth;
				if(cmdID == CharacterCombCommands.CellAutoHeight)
					characterComb.CellSizeMode ^= SizeMode.AutoHeight;
				if(cmdID == CharacterCombCommands.CellHorizontalSpacing)
					characterComb.CellHorizontalSpacing =
						GetParameter<float>(characterComb.CellHorizontalSpacing);
				if(cmdID == CharacterCombCommands.CellVerticalSpacing)
					characterComb.CellVerticalSpacing =
						GetParameter<float>(characterComb.CellVerticalSpacing);
			}
		}
	}
}
