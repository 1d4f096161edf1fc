using System.ComponentModel;

namespace Generate_20221205
{
    /// <summary>
    /// the Class of new functional unit determine
    /// </summary>
    class Class_OthersSet
    {
        /// <summary>
        /// All four flags default to true, so every option is on until it is cleared in the grid.
        /// </summary>
        private bool _threejsRefreshFlag = true;

        /// <summary>
        /// the get method of threejsRefreshFlag
        /// </summary>
        [DisplayName("Update Three.js File"), Description("If Update Three.js"), Category("Function Choose ")]
        public bool threejsRefreshFlag
        {
            // The category "Function Choose " keeps its trailing space in all four properties; the
            // grid groups by exact text, so trimming only one splits the group.
            get { return _threejsRefreshFlag; }
            set { _threejsRefreshFlag = value; }
        }

        private bool _htmlTitleDealFlag = true;

        /// <summary>
        /// the get method of htmlTitleDealFlag
        /// </summary>
        [DisplayName("Update File"), Description("If Update Html Title"), Category("Function Choose ")]
        public bool htmlTitleDealFlag
        {
            get { return _htmlTitleDealFlag; }
            set { _htmlTitleDealFlag = value; }
        }

        private bool _fpsUnitAddFlag = true;

        /// <summary>
        /// the get method of fpsUnitAddFlag
        /// </summary>
        [DisplayName("Add Fps Plug-in"), Description("If Add Fps Plug-in"), Category("Function Choose ")]
        public bool fpsUnitAddFlag
        {
            get { return _fpsUnitAddFlag; }
            set { _fpsUnitAddFlag = value; }
        }

        private bool _guiUnitAddFlag = true;

        /// <summary>
        /// the get method of guiUnitAddFlag
        /// </summary>
        [DisplayName("Add Gui Plug-in"), Description("If Add Gui Plug-in"), Category("Function Choose ")]
        public bool guiUnitAddFlag
        {
            get { return _guiUnitAddFlag; }
            set { _guiUnitAddFlag = value; }
        }
    }
}
