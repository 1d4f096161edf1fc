using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

namespace Generate_20221205
{
    /// <summary>
    /// the editor of property grid which choose a file
    /// </summary>
    class Class_FileSelected : UITypeEditor
    {
        /// <summary>
        /// show the "..." button in property grid
        /// </summary>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        /// <summary>
        /// open the file dialog and return the chosen file path
        /// </summary>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // No filter is set, so any file can be chosen; the extension is checked only when
            // Generate reads the input.
            OpenFileDialog l_Dialog = new OpenFileDialog();
            if (l_Dialog.ShowDialog() == DialogResult.OK)
            {
                return l_Dialog.FileName;
            }
            // On cancel the old value comes back, so the property keeps its previous path.
            return value;
        }
    }
}
