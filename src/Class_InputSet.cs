/*
 * Holds the paths of the input files that the generator works from: twelve JavaScript libraries,
 * the source HTML page, its JSON data and a logo image. Each of the fifteen properties wraps a
 * private string field, and its getter and setter do nothing but read and write that field.
 * DisplayName, Description and Category set how a property grid labels and groups the paths.
 * Editor ties every property to Class_FileSelected, so a user picks files in a dialog rather than
 * typing them.
 */
using System.ComponentModel;

namespace Generate_20221205
{   
    /// <summary>
    /// the Class of inputset
    /// </summary>
    class Class_InputSet
    {
        /// <summary>
        /// The default is a relative path four parent folders up. A file API resolves it against
        /// the process's current directory, not the executable's folder, so starting the program
        /// from somewhere else changes which file it means.
        /// </summary>
        private string _threeJs = @"../../../../js/three.js";

        /// <summary>
        /// the get method of three.js
        /// </summary>
        [DisplayName("Three.js File"), Description("Choose Three.js File"), Category("JS File"), Editor(typeof(Class_FileSelected), typeof(System.Drawing.Design.UITypeEditor))]
        public string threeJs
        {
            // Stores whatever it is given, with no check that the file exists or ends in .js. A
            // null or empty string is accepted too.
            set { _threeJs = value; }
            get { return _threeJs; }
        }

        /// <summary>
        /// This default and the Stats one below point at files with a _change suffix, not at the
        /// plain library names used in the descriptions.
        /// </summary>
        private string _datguiJs = @"../../../../js/dat.gui_change.js";

        /// <summary>
        /// the get method of dat.gui.js
        /// </summary>
        [DisplayName("Datguijs File"), Description("Choose dat.gui.js File"), Category("JS File"), Editor(typeof(Class_FileSelected), typeof(System.Drawing.Design.UITypeEditor))]
        public string datguiJs
        {
            set { _datguiJs = value; }
            get { return _datguiJs; }
        }

        private string _statsJs = @"../../../../js/Stats_change.js";

        /// <summary>
        /// the get method of stats.js
        /// </summary>
        [DisplayName("Statsjs File"), Description("Choose stats.js File"), Category("JS File"), Editor(typeof(Class_FileSelected), typeof(System.Drawing.Design.UITypeEditor))]
        public string statsJs
        {
            // Setting this or any other path does not affect the other fields. Each path is
            // independent, so a picker choice changes only its own entry.
            set { _statsJs = value; }
            get { return _statsJs; }
        }

        private string _utilJs = @"../../../../js/util.js";

        /// <summary>
        /// the get method of util.js
        /// </summary>
        [DisplayName("Utiljs File"), Description("Choose util.js File"), Category("JS File"), Editor(typeof(Class_FileSelected), typeof(System.Drawing.Design.UITypeEditor))]
        public string utilJs
        {
            set { _utilJs = value; }
            get { return _utilJs; }
        }

        /// <summary>
        /// These four post-processing scripts share the JS File category with the other scripts.
        /// The grid groups entries by the Category string, not by their order in the source. Within
        /// a category it sorts by display name by default.
        /// </summary>
        private string _effectcomposerJs = @"../../../../js/EffectComposer.js";

        /// <summary>
        /// the get method of EffectComposer.js
        /// </summary>
        [DisplayName("EffectComposerjs File"), Description("Choose EffectComposer.js File"), Category("JS File"), Editor(typeof(Class_FileSelected), typeof(System.Drawing.Design.UITypeEditor))]
        public string effectcomposerJs
        {
            set { _effectcomposerJs = value; }
            get { return _effectcomposerJs; }
        }

        private string _renderpassJs = @"../../../../js/RenderPass.js";

        /// <summary>
        /// the get method of RenderPass.js
        /// </summary>
        [DisplayName("RenderPassjs File"), Description("Choose RenderPass.js File"), Category("JS File"), Editor(typeof(Class_FileSelected), typeof(System.Drawing.Design.UITypeEditor))]
        public string renderpassJs
        {
            set { _renderpassJs = value; }
            get { return _renderpassJs; }
        }

        private string _shaderpassJs = @"../../../../js/ShaderPass.js";

        /// <summary>
        /// the get method of ShaderPass.js
        /// </summary>
        [DisplayName("ShaderPassjs File"), Description("Choose ShaderPass.js File"), Category("JS File"), Editor(typeof(Class_FileSelected), typeof(System.Drawing.Design.UITypeEditor))]
        public string shaderpassJs
        {
            set { _shaderpassJs = value; }
            get { return _shaderpassJs; }
        }

        private string _copyshaderJs = @"../../../../js/CopyShader.js";

        /// <summary>
        /// the get method of CopyShader.js
        /// </summary>
        [DisplayName("CopyShaderjs File"), Description("Choose CopyShader.js File"), Category("JS File"), Editor(typeof(Class_FileSelected), typeof(System.Drawing.Design.UITypeEditor))]
        public string copyshaderJs
        {
            set { _copyshaderJs = value; }
            get { return _copyshaderJs; }
        }

        /// <summary>
        /// The outline and FXAA shader entries follow the same pattern. Only the default file name
        /// and the grid labels differ.
        /// </summary>
        private string _outlinepassJs = @"../../../../js/OutlinePass.js";

        /// <summary>
        /// the get method of OutlinePass.js
        /// </summary>
        [DisplayName("OutlinePassjs File"), Description("Choose OutlinePass.js File"), Category("JS File"), Editor(typeof(Class_FileSelected), typeof(System.Drawing.Design.UITypeEditor))]
        public string outlinepassJs
        {
            set { _outlinepassJs = value; }
            get { return _outlinepassJs; }
        }

        private string _fxaashaderJs = @"../../../../js/FXAAShader.js";

        /// <summary>
        /// the get method of FXAAShader.js
        /// </summary>
        [DisplayName("FXAAShaderjs File"), Description("Choose FXAAShader.js File"), Category("JS File"), Editor(typeof(Class_FileSelected), typeof(System.Drawing.Design.UITypeEditor))]
        public string fxaashaderJs
        {
            set { _fxaashaderJs = value; }
            get { return _fxaashaderJs; }
        }

        private string _filesaverJs = @"../../../../js/FileSaver.js";

        /// <summary>
        /// the get method of FileSaver.js
        /// </summary>
        [DisplayName("FileSaver File"), Description("Choose FileSaver.js File"), Category("JS File"), Editor(typeof(Class_FileSelected), typeof(System.Drawing.Design.UITypeEditor))]
        public string filesaverJs
        {
            set { _filesaverJs = value; }
            get { return _filesaverJs; }
        }

        private string _stereoeffectJs = @"../../../../js/StereoEffect.js";

        /// <summary>
        /// the get method of StereoEffect.js
        /// </summary>
        [DisplayName("StereoEffect File"), Description("Choose StereoEffect.js File"), Category("JS File"), Editor(typeof(Class_FileSelected), typeof(System.Drawing.Design.UITypeEditor))]
        public string stereoeffectJs
        {
            set { _stereoeffectJs = value; }
            get { return _stereoeffectJs; }
        }

        /// <summary>
        /// This entry and the JSON data entry below are grouped under Original Files. Both use the
        /// same file picker as the scripts.
        /// </summary>
        private string _htmlFile = @"../../../../Computer Disassembly Solution_WebView.html";

        /// <summary>
        /// the get method of HTML File
        /// </summary>
        [DisplayName("Simulation File"), Description("Choose 3D Simulation File(.html)"), Category("Original Files"), Editor(typeof(Class_FileSelected), typeof(System.Drawing.Design.UITypeEditor))]
        public string htmlFile
        {
            // As with the script paths, the value is stored as given. An absolute path chosen in
            // the picker replaces the relative default completely.
            set { _htmlFile = value; }
            get { return _htmlFile; }
        }

        private string _jsonFile = @"../../../../Computer Disassembly Solution_WebView_Data_V3.json";

        /// <summary>
        /// the get method of JSON File
        /// </summary>
        [DisplayName("Data File"), Description("Choose 3D Data File(.json)"), Category("Original Files"), Editor(typeof(Class_FileSelected), typeof(System.Drawing.Design.UITypeEditor))]
        public string jsonFile
        {
            // The default here is a sibling of the HTML default, also four folders up. Changing
            // one path does not update the other.
            set { _jsonFile = value; }
            get { return _jsonFile; }
        }

        /// <summary>
        /// This is the only entry in Other Files. The default names a PNG, and the class keeps only
        /// the path, not the image data.
        /// </summary>
        private string _imgFile = @"../../../../_cut.png";

        /// <summary>
        /// the get method of image File
        /// </summary>
        [DisplayName("Logo Image"), Description("Choose Logo Image"), Category("Other Files"), Editor(typeof(Class_FileSelected), typeof(System.Drawing.Design.UITypeEditor))]
        public string imgFile
        {
            set { _imgFile = value; }
            // Returns the stored string unchanged. Reading it before any set gives the relative
            // default declared above.
            get { return _imgFile; }
        }
    }
}
