/*
 * Loads the engine with the Default profile, recognizes the samples folder's Demo.tif into a
 * document and gives that document to the validator form, shown as owned by this form. A static
 * field holds the validator so DetachValidatorForm can clear it when that window closes. On close,
 * this form closes the validator if it is still held, then the document, then unloads the engine.
 * An error while loading is shown in a message box and the form stays open.
 */
using System;
using RecognizedTextProcessing;

namespace VisualComponents
{
    /// <summary>
    /// Main form. It loads the engine, recognizes the demo image and shows the recognized document in
    /// the text validator window, which it keeps until that window closes.
    /// </summary>
    public class VisualComponentsForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Static so the static DetachValidatorForm can clear it; null means no validator window is
        /// open.
        /// </summary>
        private static ValidatorForm validatorForm;
        private FREngine.FRDocument document;

        [STAThread]
        public static void Main()
        {
            System.Windows.Forms.Application.Run(My.MyProject.Forms.VisualComponentsForm);
        }

        public VisualComponentsForm()
        {
            this.Load += this.VisualComponentsForm_Load;
            this.Closed += this.VisualComponentsForm_Closed;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.ClientSize = new System.Drawing.Size(292, 53);
            this.Name = "VisualComponentsForm";
            this.Text = "VisualComponents";
        }

        private void VisualComponentsForm_Load(System.Object sender, System.EventArgs e)
        {
            try
            {
                FREngineLoader.LoadFREngine();
                FREngineLoader.Engine.LoadPredefinedProfile("Default");
                FREngineLoader.Engine.ParentWindow = this.Handle.ToInt64();
                FREngineLoader.Engine.ApplicationTitle = this.Text;
                document = FREngineLoader.Engine.CreateFRDocument();
                document.AddImageFile(System.IO.Path.Combine(VBSamplesConfig.GetSamplesFolder(), "SampleImages\\Demo.tif"), null, null);
                document.Process(null);

                validatorForm = My.MyProject.Forms.ValidatorForm;
                validatorForm.TextValidator.FRDocument = document;
                validatorForm.Show(this);
            }
            catch (Exception ex)
            {
                Microsoft.VisualBasic.Interaction.MsgBox(ex.Message);
            }
        }

        /// <summary>
        /// Called by the validator window when it closes: the main form drops its reference to it.
        /// </summary>
        public static void DetachValidatorForm()
        {
            validatorForm = null;
        }

        private void VisualComponentsForm_Closed(System.Object sender, System.EventArgs e)
        {
            // The validator still holds the document, so it is closed first, then the document,
            // and the engine last.
            if (validatorForm != null)
            {
                validatorForm.Close();
            }
            // Null when loading failed before the document was created.
            if (document != null)
            {
                document.Close();
                document = null;
            }
            FREngineLoader.UnloadFREngine();
        }
    }
}
