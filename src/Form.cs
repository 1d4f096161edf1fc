/*
 * Turns a 3D scene HTML page and a JSON data file into one self-contained HTML page. Form_Load
 * binds three settings objects to the property grids, and the Generate click reads them back as
 * the input paths, the output folder and the feature flags. The HtmlAgilityPack document then goes
 * through three editing passes in a fixed order: script injection, title and panel changes, then
 * the GUI menu. The result is saved as an intermediate text file, trimmed as text, written as
 * FinalOutPut.html, and the text file is deleted.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using HtmlAgilityPack;
using HtmlDocument = HtmlAgilityPack.HtmlDocument;

namespace Generate_20221205
{
    public partial class Form : System.Windows.Forms.Form
    {
        /// <summary>
        /// One helper instance is shared by every step. It does file reading, type checks,
        /// messages, escaping and code insertion.
        /// </summary>
        private readonly CommonFunction CommonFunction = new CommonFunction();

        public Form()
        {
            InitializeComponent();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            // These objects stay bound to the grids, so whatever the user edits in the grids is
            // what button_generate_Click reads back through SelectedObject.
            propertyGrid_input.SelectedObject = new Class_InputSet();
            propertyGrid_output.SelectedObject = new Class_OutputSet();
            propertyGrid_others.SelectedObject = new Class_OthersSet();
        }

        /// <summary>
        /// The casts below depend on Form_Load having set exactly these three types as the grids'
        /// selected objects.
        /// </summary>
        private void button_generate_Click(object sender, EventArgs e)
        {
            textBox_message.Text = "";
            Class_InputSet l_InputSet = (Class_InputSet)propertyGrid_input.SelectedObject;
            Class_OutputSet l_OutputSet = (Class_OutputSet)propertyGrid_output.SelectedObject;
            Class_OthersSet l_OtherParameters = (Class_OthersSet)propertyGrid_others.SelectedObject;

            // Each loader writes its own error to textBox_message and returns null. The click then
            // stops before any output is written.
            HtmlDocument l_Html = GetHtmlObject(l_InputSet.htmlFile);
            if (l_Html == null) return;
            JObject l_Json = GetJsonObject(l_InputSet.jsonFile);
            if (l_Json == null) return;
            // The order matters. This step and DealHtmlTitle both edit //body/script[3], and
            // AddGuiUnit then reads that script's InnerText and replaces its whole content.
            // Reordering them changes which edits survive.
            AddAndRefreshJs(l_InputSet, l_Html, l_Json, l_OtherParameters);
            DealHtmlTitle(l_InputSet, l_Html, l_Json, l_OtherParameters);
            AddGuiUnit(l_InputSet, l_Html, l_Json, l_OtherParameters);
            // The document is saved first and post-processed as plain text. The tag ranges removed
            // in DealTextToHtml are found by string search, not through the DOM.
            SaveHtmlAsTxt(Path.Combine(l_OutputSet.savePath, "FinalOutPut.txt"), l_Html);
            // Reads the text file back from the same savePath and turns it into FinalOutPut.html.
            DealTextToHtml(Path.Combine(l_OutputSet.savePath, "FinalOutPut.txt"), l_OutputSet, l_OtherParameters);
        }

        /// <summary>
        /// Runs only when guiUnitAddFlag is set. It builds dat.gui code from the JSON and puts it,
        /// together with the extra plug-in functions, in front of the existing scene script. It
        /// also makes the progress bar clickable.
        /// </summary>
        private void AddGuiUnit(Class_InputSet InputSet, HtmlDocument HtmlObject, JObject JsonObject, Class_OthersSet OtherParameters)
        {
            if (OtherParameters.guiUnitAddFlag)
            {
                // XPath indices are 1-based, so this is the third script element directly under
                // body.
                HtmlNode _ScriptNode = HtmlObject.DocumentNode.SelectSingleNode("//body/script[3]");
                CommonFunction.FindAndInsertCode(_ScriptNode, "function animate() {", ConstParameters.ComposerAnimateCode);

                // Gui folders of data file
                string l_GuiCode = ConstParameters.GuiParametersCode;
                // Each top-level JSON object except BasicInformation becomes one GUI folder. For
                // example, {"Engine":{"Temp":"high"}} yields gui.addFolder('Engine') with one
                // button, 'Temp', that calls MoreInformationDisp('high').
                foreach (JProperty _Folder in JsonObject.Properties())
                {
                    // Properties whose value is a string, number or array are skipped at this
                    // level.
                    if (_Folder.Name == "BasicInformation" || _Folder.Value.Type != JTokenType.Object) continue;
                    l_GuiCode += "var Gui_Data = gui.addFolder('" + _Folder.Name + "');\n";
                    foreach (JProperty _Button in ((JObject)_Folder.Value).Properties())
                    {
                        // Only string values become buttons. The names are concatenated as they
                        // are, and only the value goes through EscapeCharacter.
                        if (_Button.Value.Type != JTokenType.String) continue;
                        l_GuiCode += "Gui_Data.add({ '" + _Button.Name + "': function () { MoreInformationDisp('" +
                                     CommonFunction.EscapeCharacter(_Button.Value.ToString(), true) + "'); } }, '" + _Button.Name + "');\n";
                    }
                }
                l_GuiCode += ConstParameters.GuiNoteFolderCode;

                // a text node, so that the parser keeps the '<' of the plug-in functions
                string l_AddJsCode = l_GuiCode + _ScriptNode.InnerText.Replace("renderer.render(scene, camera);", "composer.render();") +
                                     ConstParameters.Raycaster_setFunction + ConstParameters.onDocumentMouseMoveFunction +
                                     ConstParameters.onDocumentMouseDblclickFunction + ConstParameters.RecordParameterFunction +
                                     ConstParameters.addnoteFunction + ConstParameters.Cr_StringLookBackFunction +
                                     ConstParameters.EditFunction + ConstParameters.MIDLookBackFunction +
                                     ConstParameters.Note_line_refreshFunction + ConstParameters.Cr_FunctionLookBackFunction +
                                     ConstParameters.DeleteItselfFunction + ConstParameters.DeleteFunction +
                                     ConstParameters.JumpToFrameFunction + ConstParameters.ProgressJumpFunction;
                // The old children are cleared so that the combined code replaces the script
                // instead of being appended after it. The original text is already inside
                // l_AddJsCode, taken from InnerText.
                _ScriptNode.RemoveAllChildren();
                // A text node is not parsed as markup, whereas setting InnerHtml would reparse the
                // JavaScript.
                _ScriptNode.AppendChild(HtmlObject.CreateTextNode(l_AddJsCode));

                // Progress bar jump
                HtmlNode _ProgressNode = HtmlObject.DocumentNode.SelectSingleNode("//*[@id='progress-bar']");
                // SelectSingleNode returns null when no element has id progress-bar, and this line
                // would then throw.
                _ProgressNode.Attributes.Add(HtmlObject.CreateAttribute("onclick", "ProgressJump()"));
            }
        }

        /// <summary>
        /// Reads the saved page as a string. When threejsRefreshFlag is set, it cuts two tag ranges
        /// and rewrites one three.js call. It always writes FinalOutPut.html to savePath and then
        /// deletes the intermediate file.
        /// </summary>
        private void DealTextToHtml(string TxtPath, Class_OutputSet OutputSet, Class_OthersSet OtherParameters)
        {
            string l_Content = CommonFunction.ReadFileToString(TxtPath);
            string l_OutputCode = l_Content;
            string l_EndCode_1 = "</fog_vertex>";
            string l_EndCode_2 = "</common>";
            string l_ChangeBeforeVal = "var indices = geometry.getAttribute('index').array;";
            string l_ChangeAfterVal = "var indices = geometry.index.array;";
            string l_EndCode_3 = "</packing>";
            // Without the flag, the content is written out unchanged.
            if (OtherParameters.threejsRefreshFlag)
            {
                int l_Index1 = l_Content.IndexOf(l_EndCode_1);
                // Searching backward from just before the last "</common>" finds the
                // second-to-last occurrence.
                int l_Index2 = l_Content.LastIndexOf(l_EndCode_2, l_Content.LastIndexOf(l_EndCode_2) - 1);
                // This removes everything from the first "</fog_vertex>" through the end of that
                // "</common>". For example, with indices 100 and 500, it removes 500 - 100 + 9 =
                // 409 characters. A missing tag makes an index -1, and Remove then throws
                // ArgumentOutOfRangeException.
                l_OutputCode = l_Content.Remove(l_Index1, l_Index2 - l_Index1 + l_EndCode_2.Length);
                l_OutputCode = l_OutputCode.Replace(l_ChangeBeforeVal, l_ChangeAfterVal);
                // The indices are searched again on the shortened string, because the first cut
                // shifted every later position.
                int l_Index3 = l_OutputCode.IndexOf(l_EndCode_2);
                int l_Index4 = l_OutputCode.LastIndexOf(l_EndCode_3);
                // This second cut runs from the first remaining "</common>" through the end of the
                // last "</packing>".
                l_OutputCode = l_OutputCode.Remove(l_Index3, l_Index4 - l_Index3 + l_EndCode_3.Length);
            }
            // StreamWriter without an explicit encoding writes UTF-8. WriteLine adds a trailing
            // newline.
            StreamWriter l_Writer = new StreamWriter(Path.Combine(OutputSet.savePath, "FinalOutPut.html"));
            l_Writer.WriteLine(l_OutputCode);
            l_Writer.Close();
            // The text file is deleted only after the HTML has been written and the writer closed.
            File.Delete(TxtPath);
        }

        /// <summary>
        /// HtmlAgilityPack writes the serialised document to this path. The .txt extension only
        /// marks it as an intermediate file.
        /// </summary>
        private void SaveHtmlAsTxt(string TxtPath, HtmlDocument HtmlObject)
        {
            HtmlObject.Save(TxtPath);
        }

        /// <summary>
        /// Runs only when htmlTitleDealFlag is set. It replaces the nav brand with an embedded
        /// image and a level badge, adds the information panel and its hidden note button, appends
        /// the panel functions to //body/script[3], and sets the page title.
        /// </summary>
        private void DealHtmlTitle(Class_InputSet InputSet, HtmlDocument HtmlObject, JObject JsonObject, Class_OthersSet OtherParameters)
        {
            if (OtherParameters.htmlTitleDealFlag)
            {
                HtmlNode _TargetNode = HtmlObject.DocumentNode.SelectSingleNode("//body/nav/div/div/a");
                _TargetNode.RemoveAllChildren();
                HtmlNode _ClearNode = HtmlObject.DocumentNode.SelectSingleNode("//body/nav/div/div[2]");
                _ClearNode.RemoveAllChildren();

                var _NewElement = HtmlObject.CreateElement("img");
                var _style = HtmlObject.CreateAttribute("style", ConstParameters.img_style);
                // The image is inlined as a data URI, so the output needs no separate image file.
                var _src = HtmlObject.CreateAttribute("src", "data:image/png;base64," + CommonFunction.ConvertImageToBase64(InputSet.imgFile));
                _NewElement.Attributes.Add(_style);
                _NewElement.Attributes.Add(_src);
                _TargetNode.AppendChild(_NewElement);

                // Add SecretLevel Css
                _NewElement = HtmlObject.CreateElement("div");
                // JSON["BasicInformation"]["SecretLevel"] and ["Content"] below must exist. If a
                // key is missing, the indexer yields null and ToString throws.
                _NewElement.InnerHtml = JsonObject["BasicInformation"]["SecretLevel"].ToString() + "★";
                _style = HtmlObject.CreateAttribute("style", ConstParameters.SecretLevel_style);
                var _id = HtmlObject.CreateAttribute("id", "SecretLevel");
                _NewElement.Attributes.Add(_id);
                _NewElement.Attributes.Add(_style);
                _TargetNode.AppendChild(_NewElement);

                // Add More Information Div and ID
                _TargetNode = HtmlObject.DocumentNode.SelectSingleNode("//body/div");
                _NewElement = HtmlObject.CreateElement("div");
                _id = HtmlObject.CreateAttribute("id", "MoreInformationDisp");
                _style = HtmlObject.CreateAttribute("style", ConstParameters.MoreInformationDisp_style);
                var _onmouseup = HtmlObject.CreateAttribute("onmouseup", "GetSelectNotePosition(event)");
                _NewElement.Attributes.Add(_id);
                _NewElement.Attributes.Add(_style);
                _NewElement.Attributes.Add(_onmouseup);
                _TargetNode.AppendChild(_NewElement);

                _NewElement = HtmlObject.CreateElement("button");
                _NewElement.InnerHtml = "添加批注";
                _id = HtmlObject.CreateAttribute("id", "MIDAddNoteButton");
                var _type = HtmlObject.CreateAttribute("type", "button");
                _style = HtmlObject.CreateAttribute("style", "display:none;");
                var _onclick = HtmlObject.CreateAttribute("onclick", "addnote(0)");
                _NewElement.Attributes.Add(_id);
                _NewElement.Attributes.Add(_type);
                _NewElement.Attributes.Add(_style);
                _NewElement.Attributes.Add(_onclick);
                _TargetNode.AppendChild(_NewElement);

                // This is the same script node that AddAndRefreshJs may have edited and that
                // AddGuiUnit later rewrites.
                _TargetNode = HtmlObject.DocumentNode.SelectSingleNode("//body/script[3]");
                string l_AddJsCode = "var MIDAddNoteButtonX, MIDAddNoteButtonY;";
                // Assigning InnerHtml reparses the combined code as markup. AddGuiUnit later
                // stores it again as a text node.
                _TargetNode.InnerHtml = l_AddJsCode + _TargetNode.InnerText + ConstParameters.SetMoreInformationDispFontSizeFunction + "\n" +
                                        ConstParameters.MoreInformationDispFunction + "\n" + ConstParameters.GetSelectNotePositionFunction + "\n" +
                                        ConstParameters.MIDMenuFunction;

                // Change Html Title
                _TargetNode = HtmlObject.DocumentNode.SelectSingleNode("//head/title");
                // The page title becomes the BasicInformation.Content string from the data file.
                _TargetNode.InnerHtml = JsonObject["BasicInformation"]["Content"].ToString();
            }
        }

        /// <summary>
        /// Appends script elements with file contents to head: stats, util, dat.gui and filesaver
        /// always, plus the composer and pass scripts when threejsRefreshFlag is set. It can also
        /// add stats calls to the scene script.
        /// </summary>
        private void AddAndRefreshJs(Class_InputSet InputSet, HtmlDocument HtmlObject, JObject JsonObject, Class_OthersSet OtherParameters)
        {
            // One attribute object is created here and added to every appended script.
            var _type = HtmlObject.CreateAttribute("type", "text/jscript");
            HtmlNode _TargetNode = HtmlObject.DocumentNode.SelectSingleNode("//head");
            HtmlNode _RefreshNode;

            // js stats
            _RefreshNode = HtmlObject.CreateElement("script");
            // The file text is embedded inline, so the generated page carries its libraries with
            // it.
            _RefreshNode.Attributes.Add(_type);
            _RefreshNode.InnerHtml = CommonFunction.ReadFileToString(InputSet.statsJs);
            _TargetNode.AppendChild(_RefreshNode);
            // js util
            _RefreshNode = HtmlObject.CreateElement("script");
            _RefreshNode.Attributes.Add(_type);
            _RefreshNode.InnerHtml = CommonFunction.ReadFileToString(InputSet.utilJs);
            _TargetNode.AppendChild(_RefreshNode);
            // js dat.gui
            _RefreshNode = HtmlObject.CreateElement("script");
            _RefreshNode.Attributes.Add(_type);
            _RefreshNode.InnerHtml = CommonFunction.ReadFileToString(InputSet.datguiJs);
            _TargetNode.AppendChild(_RefreshNode);

            // Inserts the stats setup after init's opening and stats.update() in animate, relying
            // on initStats from the embedded util or stats code.
            if (OtherParameters.fpsUnitAddFlag)
            {
                HtmlNode _ScriptNode = HtmlObject.DocumentNode.SelectSingleNode("//body/script[3]");
                string l_FindLabel, l_InsertCode;

                l_FindLabel = "function init() {";
                l_InsertCode = "stats = initStats();stats.domElement.style.right = \"0px\";";
                CommonFunction.FindAndInsertCode(_ScriptNode, l_FindLabel, l_InsertCode);

                l_FindLabel = "function animate() {";
                l_InsertCode = "stats.update();";
                CommonFunction.FindAndInsertCode(_ScriptNode, l_FindLabel, l_InsertCode);
            }

            // js filesaver
            _RefreshNode = HtmlObject.CreateElement("script");
            _RefreshNode.Attributes.Add(_type);
            _RefreshNode.InnerHtml = CommonFunction.ReadFileToString(InputSet.filesaverJs);
            _TargetNode.AppendChild(_RefreshNode);

            // This flag also makes DealTextToHtml cut its tag ranges. AddGuiUnit's
            // composer.render() switch, however, depends on guiUnitAddFlag.
            if (OtherParameters.threejsRefreshFlag)
            {
                _RefreshNode = HtmlObject.CreateElement("script");
                _RefreshNode.Attributes.Add(_type);
                _RefreshNode.InnerHtml = CommonFunction.ReadFileToString(InputSet.effectcomposerJs);
                _TargetNode.AppendChild(_RefreshNode);
                _RefreshNode = HtmlObject.CreateElement("script");
                _RefreshNode.Attributes.Add(_type);
                _RefreshNode.InnerHtml = CommonFunction.ReadFileToString(InputSet.renderpassJs);
                _TargetNode.AppendChild(_RefreshNode);
                _RefreshNode = HtmlObject.CreateElement("script");
                _RefreshNode.Attributes.Add(_type);
                _RefreshNode.InnerHtml = CommonFunction.ReadFileToString(InputSet.shaderpassJs);
                _TargetNode.AppendChild(_RefreshNode);
                _RefreshNode = HtmlObject.CreateElement("script");
                _RefreshNode.Attributes.Add(_type);
                _RefreshNode.InnerHtml = CommonFunction.ReadFileToString(InputSet.copyshaderJs);
                _TargetNode.AppendChild(_RefreshNode);
                _RefreshNode = HtmlObject.CreateElement("script");
                _RefreshNode.Attributes.Add(_type);
                _RefreshNode.InnerHtml = CommonFunction.ReadFileToString(InputSet.fxaashaderJs);
                _TargetNode.AppendChild(_RefreshNode);
                _RefreshNode = HtmlObject.CreateElement("script");
                _RefreshNode.Attributes.Add(_type);
                _RefreshNode.InnerHtml = CommonFunction.ReadFileToString(InputSet.stereoeffectJs);
                _TargetNode.AppendChild(_RefreshNode);
                _RefreshNode = HtmlObject.CreateElement("script");
                _RefreshNode.Attributes.Add(_type);
                _RefreshNode.InnerHtml = CommonFunction.ReadFileToString(InputSet.outlinepassJs);
                _TargetNode.AppendChild(_RefreshNode);
                // refresh Js three
                _TargetNode = HtmlObject.DocumentNode.SelectSingleNode("//head/script[3]");
                // "//head/script[3]" counts every script child of head in document order,
                // including the ones appended above. Its content is replaced with the threeJs
                // file.
                _TargetNode.InnerHtml = CommonFunction.ReadFileToString(InputSet.threeJs);
            }
        }

        /// <summary>
        /// Returns null after reporting a message when the type check fails. Otherwise it loads and
        /// parses the file.
        /// </summary>
        private HtmlDocument GetHtmlObject(string HtmlPath)
        {
            if (!CommonFunction.CheckFileType(HtmlPath, "html"))
            {
                CommonFunction.OutputMessage("仿真文件存在问题！！！", textBox_message);
                return null;
            }

            HtmlDocument l_Html = new HtmlDocument();
            // HtmlAgilityPack parses leniently, so malformed markup still yields a document here.
            l_Html.Load(HtmlPath);
            CommonFunction.OutputMessage("读取仿真文件完成！！！", textBox_message);
            return l_Html;
        }

        /// <summary>
        /// Returns null on a failed type check or a failed read or parse, reporting the same
        /// message in both cases.
        /// </summary>
        private JObject GetJsonObject(string JsonPath)
        {
            if (!CommonFunction.CheckFileType(JsonPath, ".json"))
            {
                CommonFunction.OutputMessage("数据文件存在问题！！！", textBox_message);
                return null;
            }
            else
            {
                try
                {
                    // Encoding.Default is the system's ANSI code page on .NET Framework, so a data
                    // file saved in another encoding can be misread.
                    JObject l_Json = JObject.Parse(File.ReadAllText(JsonPath, Encoding.Default));
                    CommonFunction.OutputMessage("读取数据文件完成！！！", textBox_message);
                    return l_Json;
                }
                catch (Exception)
                {
                    // The exception is swallowed, so the user sees only the message and the click
                    // handler stops.
                    CommonFunction.OutputMessage("数据文件存在问题！！！", textBox_message);
                    return null;
                }
            }
        }
    }
}
