using System.ComponentModel;

namespace Generate_20221205
{
    /// <summary>
    /// the Class of output set
    /// </summary>
    class Class_OutputSet
    {
        /// <summary>
        /// The default is an absolute folder path. The setter stores any string unchecked, and
        /// class_FolderSelected edits it.
        /// </summary>
        private string _savePath = @"C:\Users\demo\Desktop";

        /// <summary>
        /// the get method of savePath
        /// </summary>
        [DisplayName("Output File Path"), Description("Choose Output File Path"), Category("Output Path"), Editor(typeof(class_FolderSelected), typeof(System.Drawing.Design.UITypeEditor))]
        public string savePath
        {
            get { return _savePath; }
            set { _savePath = value; }
        }
    }
}
