/*
 * Wraps a single DB600WizardControl as an IWizard. The constructor creates the control, and
 * GetEditors hands it out, optionally preloading a model code. CreateCode reads the control's
 * segment codes into one string prefixed with DB6, and ValueChanged relays the control's change
 * notifications. Dispose releases the control and empties the list.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace NorroRio.ProjectARC.DB6Series
{
    /// <summary>
    /// DB600 ウィザードの生成クラス
    /// </summary>
    public class DB600Wizard : IWizard, IDisposable
    {
        /// <summary>
        /// The constructor puts exactly one DB600WizardControl at index 0, and GetEditors(string)
        /// relies on that position.
        /// </summary>
        private List<Control> _editors;

        public DB600Wizard()
        {
            _editors = new List<Control>();
            DB600WizardControl wizard = new DB600WizardControl();
            // Subscribed before the control is exposed, so every change the control reports
            // reaches this class's ValueChanged.
            wizard.ValueChanged += new EventHandler( this.DB600WizardControl_ValueChanged );
            _editors.Add( wizard );
        }

        /// <summary>
        /// ウィザードを返す
        /// </summary>
        /// <returns>ウィザード</returns>
        public IEnumerable<Control> GetEditors()
        {
            return _editors;
        }

        /// <summary>
        /// ウィザードを返す
        /// </summary>
        /// <returns>
        /// ウィザード
        /// </returns>
        public IEnumerable<Control> GetEditors( string modelCode )
        {
            // Indexing position 0 requires a non-empty list, so calling this after Dispose throws
            // ArgumentOutOfRangeException.
            DB600WizardControl wizard = _editors[ 0 ] as DB600WizardControl;
            // A null or empty model code leaves the control's current state untouched.
            if ( wizard != null && !string.IsNullOrEmpty( modelCode ) )
            {
                wizard.SetModelCode( modelCode );
            }

            return this.GetEditors();
        }

        /// <summary>
        /// コードを作成する
        /// </summary>
        /// <returns>
        /// コード
        /// </returns>
        public string CreateCode()
        {
            // These defaults are used only when the list holds no DB600WizardControl. After
            // Dispose, for example, the result is "DB6*0***00****".
            String model = "*";
            String conAlgorithm = "0";
            String adjustment1 = "*";
            String adjustment2 = "*";
            String commIf = "*";
            String transmissionSignal = "0";
            String remoteSignal = "0";
            String program = "*";
            String events = "*";
            String waterProof = "*";
            String power = "*";
            foreach ( Control wizard in _editors )
            {
                DB600WizardControl wiz = wizard as DB600WizardControl;
                if ( wiz != null )
                {
                    model = wiz.SizeCode;
                    conAlgorithm = wiz.ControlAlgorithm;
                    adjustment1 = wiz.AdjustmentMode1Code;
                    adjustment2 = wiz.AdjustmentMode2Code;
                    commIf = wiz.CommInterfaceCode;
                    transmissionSignal = wiz.TransmissionSignalCode;
                    remoteSignal = wiz.RemoteSignalCode;
                    program = wiz.ProgramCode;
                    events = wiz.EventCode;
                    waterProof = wiz.WaterproofCode;
                    power = wiz.PowervoltageCode;
                }
            }
             // The segments are joined with no separators, so the length of each property's string
             // decides where the next segment starts.
             return String.Format( "DB6{0}{1}{2}{3}{4}{5}{6}{7}{8}{9}{10}",
                model, conAlgorithm, adjustment1, adjustment2, commIf, transmissionSignal, remoteSignal, 
                program, events, waterProof, power);
        }
        public event EventHandler ValueChanged;

        /// <summary>
        /// Each control is disposed and then the list is cleared, so a second Dispose iterates an
        /// empty list and disposes nothing twice.
        /// </summary>
        public void Dispose()
        {
            foreach ( Control control in _editors )
            {
                control.Dispose();
            }
            _editors.Clear();
        }

        /// <summary>
        /// Re-raises the event with the control as sender, not this wizard. The null check means
        /// nothing is raised when there are no subscribers.
        /// </summary>
        private void DB600WizardControl_ValueChanged( object sender, EventArgs e )
        {
            if ( this.ValueChanged != null )
            {
                this.ValueChanged( sender, e );
            }
        }

    }
}
