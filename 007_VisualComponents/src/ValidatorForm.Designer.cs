using System.Runtime.CompilerServices;

namespace VisualComponents
{
    public class ValidatorForm : System.Windows.Forms.Form
    {
        public ValidatorForm()
        {
            this.Closed += this.ValidatorForm_Closed;
            InitializeComponent();
        }

        //Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        private AxFineReaderVisualComponents.AxTextValidator _TextValidator;

        internal virtual AxFineReaderVisualComponents.AxTextValidator TextValidator {
            get { return _TextValidator; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _TextValidator = value;
            }
        }

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValidatorForm));
            this.TextValidator = new AxFineReaderVisualComponents.AxTextValidator();
            ((System.ComponentModel.ISupportInitialize)(this.TextValidator)).BeginInit();
            this.SuspendLayout();
            //
            //TextValidator
            //
            this.TextValidator.Enabled = true;
            this.TextValidator.Location = new System.Drawing.Point(8, 8);
            this.TextValidator.Name = "TextValidator";
            this.TextValidator.OcxState = (System.Windows.Forms.AxHost.State)(resources.GetObject("TextValidator.OcxState"));
            this.TextValidator.Size = new System.Drawing.Size(543, 392);
            this.TextValidator.TabIndex = 0;
            //
            //ValidatorForm
            //
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(560, 409);
            this.Controls.Add(this.TextValidator);
            this.Name = "ValidatorForm";
            this.ShowInTaskbar = false;
            this.Text = "ValidatorForm";
            ((System.ComponentModel.ISupportInitialize)(this.TextValidator)).EndInit();
            this.ResumeLayout(false);

        }

        private void ValidatorForm_Closed(System.Object sender, System.EventArgs e)
        {
            VisualComponentsForm.DetachValidatorForm();
        }
    }
}
