/*
 * Event handlers for the patient history control, kept as one part of the partial class. Most
 * handlers only raise GlobalModifiedData when any social, perinatal or history field changes, and
 * nothing here ever lowers it again. When a history memo loses focus,
 * AntecedentesUpdateMemoEditResumen rebuilds the read-only summary from the current memo texts.
 * The alcohol lookup is filled from PacienteService, tab changes swap the help text, and Dispose
 * releases the designer's component container.
 */
using System;
using System.Data;
using CV.Services;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;

namespace CV.Interface.Controls.Pacientes
{
    public partial class CtrlAntecedentes : DevExpress.XtraEditors.XtraUserControl
    {
        #region LookUpEdits

        /// <summary>
        /// Binds lue_Alcoholismo to the alcohol dropdown data and selects alcoholismoId. If the
        /// returned table has no rows, nothing is bound and EditValue stays untouched.
        /// </summary>
        private void AntecedentesLoadAlcoholismo(int alcoholismoId)
        {
			var service = new PacienteService();
            DataSet dat = service.GetAlcoholismoDropDown();
            if (dat.Tables["Table"].Rows.Count > 0)
            {
                // The data source must be set before EditValue, so the id can be matched to its
                // display text.
                lue_Alcoholismo.Properties.DataSource = dat.Tables["TABLE"];
                lue_Alcoholismo.Properties.ValueMember = "ALCOHOLISMOID";
                lue_Alcoholismo.Properties.DisplayMember = "ALCOHOLISMO";
                lue_Alcoholismo.Properties.Columns.Add(new LookUpColumnInfo("ALCOHOLISMOID", 16, "ALCOHOLISMOID"));
                lue_Alcoholismo.Properties.Columns.Add(new LookUpColumnInfo("ALCOHOLISMO", 100, "ALCOHOLISMO"));
                // The id column stays registered because ValueMember points at it, but the popup
                // shows only the text column.
                lue_Alcoholismo.Properties.Columns["ALCOHOLISMOID"].Visible = false;
                lue_Alcoholismo.EditValue = alcoholismoId;
                // BestFit sizes the columns first; the fixed PopupWidth set after it decides the
                // popup's final width.
                lue_Alcoholismo.Properties.BestFit();
                lue_Alcoholismo.Properties.PopupWidth = 180;
            }
        }

        #endregion

        #region Eventos Globales

        /// <summary>
        /// Each LostFocus handler rebuilds the summary and then marks the record as changed, even
        /// if the text did not change.
        /// </summary>
        private void MemoEditAntNoPatologicosLostFocus(object sender, EventArgs e)
        {
            AntecedentesUpdateMemoEditResumen();
            GlobalModifiedData = true;
        }

        private void MemoEditAntPatologicosLostFocus(object sender, EventArgs e)
        {
            AntecedentesUpdateMemoEditResumen();
            GlobalModifiedData = true;
        }

        private void MemoEditAntHereditariosLostFocus(object sender, EventArgs e)
        {
            AntecedentesUpdateMemoEditResumen();
            GlobalModifiedData = true;
        }

        #endregion

        #region Memo Resumen de Antecedentes
        /// <summary> Actualizar el memo de resumen de antecedentes del formulario de Antecedentes. </summary>
        private void AntecedentesUpdateMemoEditResumen()
        {
            // Each section adds its header and text only when its memo is non-empty. With two
            // empty memos the summary becomes an empty string.
            string txt1 = string.Empty;
            string txt2 = string.Empty;
            string txt3 = string.Empty;

            if (memoEdit_Ant_Patologicos.Text != string.Empty)
            {
                // Three trailing line breaks keep a blank gap before the next section.
                txt2 = "Antecedentes Patológicos:\r\n";
                txt2 += memoEdit_Ant_Patologicos.Text;
                txt2 += "\r\n\r\n\r\n";
            }

            if (memoEdit_Ant_NoPatologicos.Text != string.Empty)
            {
                txt3 = "Antecedentes No Patológicos:\r\n";
                txt3 += memoEdit_Ant_NoPatologicos.Text;
            }

            // Example: Patologicos "A" and NoPatologicos "B" give "Antecedentes
            // Patológicos:\r\nA\r\n\r\n\r\nAntecedentes No Patológicos:\r\nB". Only "A" gives the
            // first header, "A" and the three line breaks.
            memoEdit_Ant_Resumen.Text = txt1 + txt2 + txt3;
        }

        #endregion

        #region Controles Sociales

        /// <summary>
        /// These handlers only flag unsaved changes. They also fire when
        /// AntecedentesLoadAlcoholismo sets EditValue programmatically.
        /// </summary>
        private void LueTipoDeSangreEditValueChanged(object sender, EventArgs e)
        {
            GlobalModifiedData = true;
        }

        private void LueTabaquismoEditValueChanged(object sender, EventArgs e)
        {
            GlobalModifiedData = true;
        }

        private void LueAlcoholismoEditValueChanged(object sender, EventArgs e)
        {
            GlobalModifiedData = true;
        }
        #endregion

        #region Eventos Perinatales

        /// <summary>
        /// Every perinatal handler below does the same thing. Each change to a birth-data editor
        /// marks the record as modified.
        /// </summary>
        private void RadioGroupNacimientoSelectedIndexChanged(object sender, EventArgs e)
        {
            GlobalModifiedData = true;
        }

        private void TimeEditHoraNacimientoEditValueChanged(object sender, EventArgs e)
        {
            GlobalModifiedData = true;
        }

        private void SpinEditNoGestacionEditValueChanged(object sender, EventArgs e)
        {
            GlobalModifiedData = true;
        }

        private void SpinEditEdadGestacionalEditValueChanged(object sender, EventArgs e)
        {
            GlobalModifiedData = true;
        }

        private void TextBoxUbicacionPartoTextChanged(object sender, EventArgs e)
        {
            GlobalModifiedData = true;
        }

        private void CalcEditTallaEditValueChanged(object sender, EventArgs e)
        {
            GlobalModifiedData = true;
        }

        private void CalcEditPesoAlNacerEditValueChanged(object sender, EventArgs e)
        {
            GlobalModifiedData = true;
        }

        private void SpinEditPerimetroCefalicoEditValueChanged(object sender, EventArgs e)
        {
            GlobalModifiedData = true;
        }

        private void SpinEditPerimetroToracicoEditValueChanged(object sender, EventArgs e)
        {
            GlobalModifiedData = true;
        }

        private void SpinEditPerimetroAbdominalEditValueChanged(object sender, EventArgs e)
        {
            GlobalModifiedData = true;
        }

        private void SpinEditApgarEditValueChanged(object sender, EventArgs e)
        {
            GlobalModifiedData = true;
        }

        private void SpinEditSilvermanEditValueChanged(object sender, EventArgs e)
        {
            GlobalModifiedData = true;
        }

        private void SpinEditBallardEditValueChanged(object sender, EventArgs e)
        {
            GlobalModifiedData = true;
        }

        private void SpinEditCapurroEditValueChanged(object sender, EventArgs e)
        {
            GlobalModifiedData = true;
        }

        private void MemoEditComplicacionesEditValueChanged(object sender, EventArgs e)
        {
            GlobalModifiedData = true;
        }

        private void CheckEditApneaNeonatalCheckedChanged(object sender, EventArgs e)
        {
            GlobalModifiedData = true;
        }

        private void CheckEditHemorragiasCheckedChanged(object sender, EventArgs e)
        {
            GlobalModifiedData = true;
        }

        private void CheckEditConvulsionesCheckedChanged(object sender, EventArgs e)
        {
            GlobalModifiedData = true;
        }

        private void CheckEditCianosisCheckedChanged(object sender, EventArgs e)
        {
            GlobalModifiedData = true;
        }


        private void CheckEditIctericiaCheckedChanged(object sender, EventArgs e)
        {
            GlobalModifiedData = true;
        }

        private void MemoEditObservacionesEditValueChanged(object sender, EventArgs e)
        {
            GlobalModifiedData = true;
        }
        #endregion

        #region Miscelaneos
        /// <summary>
        /// Shows the help text for the selected tab in memoEdit_Ayuda. The page checks are
        /// independent, so at most one matches. Selecting a page that none of them covers leaves
        /// the previous help text in place.
        /// </summary>
        private void XtraTabControl1SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            if (xtraTabControl1.SelectedTabPage == xtraTabPage_Patologicos)
            {
                memoEdit_Ayuda.Text = HelpPatologicos;
            }

            if (xtraTabControl1.SelectedTabPage == xtraTabPage_Hereditarios)
            {
                memoEdit_Ayuda.Text = HelpHereditarios;
            }

            if (xtraTabControl1.SelectedTabPage == xtraTabPage_NoPatologicos)
            {
                memoEdit_Ayuda.Text = HelpNoPatologicos;
            }

            if (xtraTabControl1.SelectedTabPage == xtraTabPage_Perinatales)
            {
                memoEdit_Ayuda.Text = HelpPerintales;
            }
        } 
        #endregion

        #region Generado por el Diseñador

        /// <summary> Limpia los recursos que se estén utilizando. </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds only designer-created components and may be null. base.Dispose runs
            // in both cases so the control's own handles are released.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
