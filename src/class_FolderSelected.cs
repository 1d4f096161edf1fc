using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

namespace Generate_20221205
{
    /// <summary>
    /// the editor of property grid which choose a folder
    /// </summary>
    class class_FolderSelected : UITypeEditor
    {
        /// <summary>
        /// show the "..." button in property grid
        /// </summary>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // Modal makes the grid open EditValue's dialog when the button is pressed.
            return UITypeEditorEditStyle.Modal;
        }

        /// <summary>
        /// open the folder dialog and return the chosen folder path
        /// </summary>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            FolderBrowserDialog l_Dialog = new FolderBrowserDialog();
            if (l_Dialog.ShowDialog() == DialogResult.OK)
            {
                return l_Dialog.SelectedPath;
            }
            // On cancel the old value comes back, so the property keeps its previous folder.
            return value;
        }
    }
}
