/*
 * Drives the generator end to end through its window using reflection. Generate shows the window,
 * reaches its private property grids, points every input path at sample files in the test's data
 * folder and the output at a new temporary folder, lets the test change settings, clicks the
 * Generate button and returns the message box text. The facts then parse FinalOutPut.html with
 * HtmlAgilityPack and check which parts appear or are left out for each flag, and that bad inputs
 * write nothing. CommonFunctionTest calls the helpers directly.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using HtmlAgilityPack;
using HtmlDocument = HtmlAgilityPack.HtmlDocument;
using Xunit;

namespace Generate_20221205.Tests
{
    /// <summary>
    /// Generate through the real window: the grids' selected objects, the Generate button and the message box
    /// </summary>
    public class FormTest
    {
        /// <summary>
        /// The message expected when both inputs read without error. Each line ends in \r\n, so
        /// Assert.Equal fails if any further line, such as an error, is appended.
        /// </summary>
        private const string ReadDone = "读取仿真文件完成！！！\r\n读取数据文件完成！！！\r\n";

        /// <summary>
        /// Resolves a sample file copied beside the test assembly, e.g. Data("page.html") gives
        /// &lt;base directory&gt;/data/page.html.
        /// </summary>
        private static string Data(string Name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", Name);
        }

        /// <summary>
        /// Reads a private instance field by reflection. A wrong name makes GetField return null
        /// and GetValue throw, and a field of another type fails the cast, so a renamed control
        /// breaks the tests instead of letting them pass.
        /// </summary>
        private static T Field<T>(object Owner, string Name)
        {
            return (T)Owner.GetType().GetField(Name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Owner);
        }

        /// <summary>
        /// Show the window, choose the sample inputs and a new output folder, change them by SetUp, click Generate
        /// </summary>
        /// <returns>the message shown</returns>
        private static string Generate(Action<Class_InputSet, Class_OthersSet> SetUp, out string OutputPath)
        {
            // A new GUID-named folder on each call keeps runs apart, so the folder listings in the
            // tests see only this run's output.
            OutputPath = Path.Combine(Path.GetTempPath(), "Generate_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(OutputPath);
            using (Form l_Form = new Form())
            {
                l_Form.Show();
                Class_InputSet l_InputSet = (Class_InputSet)Field<PropertyGrid>(l_Form, "propertyGrid_input").SelectedObject;
                ((Class_OutputSet)Field<PropertyGrid>(l_Form, "propertyGrid_output").SelectedObject).savePath = OutputPath;
                // Treats every public property of Class_InputSet as a path string and redirects it
                // into the data folder, keeping its file name without "_change", e.g.
                // ".../x_change.js" becomes data/x.js.
                foreach (PropertyInfo _Property in typeof(Class_InputSet).GetProperties())
                {
                    _Property.SetValue(l_InputSet, Data(Path.GetFileName((string)_Property.GetValue(l_InputSet)).Replace("_change", "")));
                }
                // The three main inputs are then set to fixed sample names, whatever their
                // defaults were.
                l_InputSet.htmlFile = Data("page.html");
                l_InputSet.jsonFile = Data("data.json");
                l_InputSet.imgFile = Data("logo.png");
                // SetUp runs after all paths are set, so a test's change overrides the sample
                // values above.
                SetUp(l_InputSet, (Class_OthersSet)Field<PropertyGrid>(l_Form, "propertyGrid_others").SelectedObject);
                // PerformClick runs the click handler on this thread before returning, so the
                // message box already holds the finished result on the next line.
                Field<Button>(l_Form, "button_generate").PerformClick();
                // The text is read before the using block disposes the window.
                return Field<TextBox>(l_Form, "textBox_message").Text;
            }
        }

        [Fact]
        public void GenerateWritesAllPartsIntoTheChosenFolder()
        {
            string l_OutputPath;
            // An empty SetUp keeps every default setting, so all parts should be generated.
            Assert.Equal(ReadDone, Generate((InputSet, OthersSet) => { }, out l_OutputPath));
            // The output folder must hold exactly one file and nothing else.
            Assert.Equal(new[] { Path.Combine(l_OutputPath, "FinalOutPut.html") }, Directory.GetFiles(l_OutputPath));
            string l_Output = File.ReadAllText(Path.Combine(l_OutputPath, "FinalOutPut.html"));
            HtmlDocument l_Html = new HtmlDocument();
            l_Html.LoadHtml(l_Output);

            // title, logo, secret level, information display
            Assert.Equal("Computer Disassembly", l_Html.DocumentNode.SelectSingleNode("//head/title").InnerText);
            Assert.StartsWith("data:image/png;base64,/9j/", l_Html.DocumentNode.SelectSingleNode("//nav/div/div/a/img").GetAttributeValue("src", ""));
            Assert.Equal("Secret★", l_Html.DocumentNode.SelectSingleNode("//div[@id='SecretLevel']").InnerText);
            Assert.NotNull(l_Html.DocumentNode.SelectSingleNode("//body/div/div[@id='MoreInformationDisp']"));
            Assert.NotNull(l_Html.DocumentNode.SelectSingleNode("//body/div/button[@id='MIDAddNoteButton']"));

            // three.js refreshed, its and OutlinePass's closing tags cut, post-processing in the head
            Assert.Contains("REVISION: 'sample'", l_Html.DocumentNode.SelectSingleNode("//head/script[3]").InnerText);
            Assert.DoesNotContain("</fog_vertex>", l_Output);
            Assert.DoesNotContain("</common>", l_Output);
            Assert.DoesNotContain("</packing>", l_Output);
            string l_Head = l_Html.DocumentNode.SelectSingleNode("//head").InnerText;
            foreach (string _Library in new[] { "Stats", "util", "dat.gui", "FileSaver", "EffectComposer", "RenderPass", "ShaderPass", "CopyShader", "FXAAShader", "StereoEffect", "OutlinePass" })
            {
                // Only each library's text before its first '<' is compared, trimmed, e.g. a file
                // "a();</x>" must contribute "a();" to the head.
                Assert.Contains(File.ReadAllText(Data(_Library + ".js")).Split('<')[0].Trim(), l_Head);
            }

            // the scene script: fps, index line, gui plug-in
            string l_Scene = l_Html.DocumentNode.SelectSingleNode("//body/script[3]").InnerText;
            Assert.Contains("function init() {stats = initStats();stats.domElement.style.right = \"0px\";", l_Scene);
            Assert.Contains("var indices = geometry.index.array;", l_Scene);
            Assert.DoesNotContain("getAttribute('index')", l_Scene);
            Assert.Contains("var Gui_Data = gui.addFolder('Parts');\nGui_Data.add({ 'Case': function () { MoreInformationDisp('The case holds the board.\\nIt opens from the side.'); } }, 'Case');", l_Scene);
            Assert.Contains("var Gui_7 = gui.addFolder(", l_Scene);
            Assert.Contains("Gui_7.add(panels, 'EditMode').listen().onChange(function (value) { EditFunction(value); });", l_Scene);
            Assert.Contains("Gui_7.add(panels, 'DeleteMode').listen().onChange(function (value) { DeleteFunction(value); });", l_Scene);
            // The gui folder code must come before the body of init in the scene script.
            Assert.True(l_Scene.IndexOf("var Gui_7") < l_Scene.IndexOf("function init() {"));
            // Later checks search only from animate onward; if "function animate() {" were absent,
            // IndexOf gives -1 and Substring throws.
            string l_Animate = l_Scene.Substring(l_Scene.IndexOf("function animate() {"));
            Assert.Contains("outlinePass = new THREE.OutlinePass(", l_Animate);
            Assert.Contains("Raycaster_set(mouse, camera);stats.update();", l_Animate);
            Assert.Contains("composer.render();", l_Animate);
            Assert.DoesNotContain("renderer.render(scene, camera);", l_Scene);
            // Each helper must start on its own line as "function name(args) {", exactly as
            // written here.
            foreach (string _Function in new[] { "Raycaster_set(mouse,camera)", "onDocumentMouseMove(event)", "onDocumentMouseDblclick(event)", "RecordParameter()", "addnote(flag)", "Cr_StringLookBack(Number)", "EditFunction(flag)", "MIDLookBack(Number)", "Note_line_refresh(scene, camera, Number, flag)", "Cr_FunctionLookBack()", "DeleteItself()", "DeleteFunction(flag)", "JumpToFrame(frameIndex, flag)", "ProgressJump()", "MoreInformationDisp(InputString)" })
            {
                Assert.Contains("\nfunction " + _Function + " {", l_Scene);
            }
            Assert.Contains("for (var i = 1; i<note_number; i++) {", l_Scene);
            Assert.Equal("ProgressJump()", l_Html.DocumentNode.SelectSingleNode("//*[@id='progress-bar']").GetAttributeValue("onclick", ""));
        }

        /// <summary>
        /// Each row turns one Class_OthersSet flag off by its property name and lists text that
        /// must then be absent; an unknown name makes GetProperty return null and SetValue throw.
        /// </summary>
        [Theory]
        [InlineData("threejsRefreshFlag", "REVISION: 'sample'", "THREE.EffectComposer = function", "geometry.index.array")]
        [InlineData("htmlTitleDealFlag", "Computer Disassembly", "Secret★", "MoreInformationDisp\"", "MIDAddNoteButton\"", "<img style")]
        [InlineData("fpsUnitAddFlag", "stats = initStats();", "stats.update();")]
        [InlineData("guiUnitAddFlag", "Gui_7", "gui.addFolder('Parts')", "Raycaster_set", "composer", "ProgressJump")]
        public void EachFlagOffLeavesItsPartOut(string Flag, params string[] Parts)
        {
            string l_OutputPath;
            // Turning a flag off must not change the reading message.
            Assert.Equal(ReadDone, Generate((InputSet, OthersSet) => typeof(Class_OthersSet).GetProperty(Flag).SetValue(OthersSet, false), out l_OutputPath));
            string l_Output = File.ReadAllText(Path.Combine(l_OutputPath, "FinalOutPut.html"));
            foreach (string _Part in Parts)
            {
                Assert.DoesNotContain(_Part, l_Output);
            }
        }

        [Fact]
        public void WrongInputFilesGiveTheirMessageAndWriteNothing()
        {
            string l_OutputPath;
            // A temporary JSON file cut off after its first key, so it cannot be parsed.
            string l_BrokenJson = Path.Combine(Path.GetTempPath(), "Generate_" + Guid.NewGuid().ToString("N") + ".json");
            File.WriteAllText(l_BrokenJson, "{ \"BasicInformation\": ");

            // A ".htm" file fails the end check shown in CheckFileTypeComparesTheEnd, so only the
            // first error line appears and the folder stays empty.
            Assert.Equal("仿真文件存在问题！！！\r\n", Generate((InputSet, OthersSet) => InputSet.htmlFile = Data("page.htm"), out l_OutputPath));
            Assert.Empty(Directory.GetFileSystemEntries(l_OutputPath));
            // Here the page reads, but a script file given as data fails, giving the success line
            // followed by the data error.
            Assert.Equal("读取仿真文件完成！！！\r\n数据文件存在问题！！！\r\n", Generate((InputSet, OthersSet) => InputSet.jsonFile = Data("three.js"), out l_OutputPath));
            Assert.Empty(Directory.GetFileSystemEntries(l_OutputPath));
            // A ".json" name with truncated content must fail the same way as a wrong file type.
            Assert.Equal("读取仿真文件完成！！！\r\n数据文件存在问题！！！\r\n", Generate((InputSet, OthersSet) => InputSet.jsonFile = l_BrokenJson, out l_OutputPath));
            Assert.Empty(Directory.GetFileSystemEntries(l_OutputPath));
        }
    }

    /// <summary>
    /// The rules of CommonFunction that Generate rests on
    /// </summary>
    public class CommonFunctionTest
    {
        /// <summary>
        /// The field shares its type's name, so the calls below go through this instance.
        /// </summary>
        private readonly CommonFunction CommonFunction = new CommonFunction();

        [Fact]
        public void CheckFileTypeComparesTheEnd()
        {
            // The check compares the end of the path: "page.htm" does not end in "html", and
            // "data.json5" does not end in ".json".
            Assert.True(CommonFunction.CheckFileType("a/page.html", "html"));
            Assert.False(CommonFunction.CheckFileType("a/page.htm", "html"));
            Assert.False(CommonFunction.CheckFileType("a/data.json5", ".json"));
        }

        [Fact]
        public void FindAndInsertCodeLeavesTheNodeWhenTheLabelIsMissing()
        {
            HtmlDocument l_Html = new HtmlDocument();
            l_Html.LoadHtml("<script>function init() { }</script>");
            HtmlNode _ScriptNode = l_Html.DocumentNode.SelectSingleNode("//script");

            // A missing label gives false and must leave the node text as it was.
            Assert.False(CommonFunction.FindAndInsertCode(_ScriptNode, "function animate() {", "stats.update();"));
            Assert.Equal("function init() { }", _ScriptNode.InnerHtml);
        }

        [Fact]
        public void EscapeCharacterRemovesOrEscapesTheBreaks()
        {
            // With false, all whitespace is removed, even spaces between letters; with true, each
            // \r\n or \n becomes a literal \n, empty lines collapse into one break and the
            // trailing break is dropped.
            Assert.Equal("abc", CommonFunction.EscapeCharacter(" a\tb\r\n c \f\v", false));
            Assert.Equal(@"line 1\nline 2\nline 3", CommonFunction.EscapeCharacter("line 1\r\n\r\nline 2\nline 3\r\n", true));
        }
    }
}
